using Android.Runtime;

namespace IO.Telrivo.Poiclib
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.telrivo.poiclib']/interface[@name='TelrivoButtonListener']"
    [Register ("io/telrivo/poiclib/TelrivoButtonListener", "", "IO.Telrivo.Poiclib.ITelrivoButtonListenerInvoker")]
    public interface ITelrivoButtonListener : IJavaObject {
        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/interface[@name='TelrivoButtonListener']/method[@name='onBootCounterUpdated' and count(parameter)=3 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register ("onBootCounterUpdated", "(Lio/telrivo/poiclib/TelrivoButton;II)V", "GetOnBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_IIHandler:IO.Telrivo.Poiclib.ITelrivoButtonListenerInvoker, Telrivo.Android")]
        void OnBootCounterUpdated (global::IO.Telrivo.Poiclib.TelrivoButton p0, int p1, int p2);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/interface[@name='TelrivoButtonListener']/method[@name='onButtonClickOrHold' and count(parameter)=5 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton'] and parameter[2][@type='boolean'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean']]"
        [Register ("onButtonClickOrHold", "(Lio/telrivo/poiclib/TelrivoButton;ZIZZ)V", "GetOnButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZHandler:IO.Telrivo.Poiclib.ITelrivoButtonListenerInvoker, Telrivo.Android")]
        void OnButtonClickOrHold (global::IO.Telrivo.Poiclib.TelrivoButton p0, bool p1, int p2, bool p3, bool p4);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/interface[@name='TelrivoButtonListener']/method[@name='onButtonSingleOrDoubleClick' and count(parameter)=5 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton'] and parameter[2][@type='boolean'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean']]"
        [Register ("onButtonSingleOrDoubleClick", "(Lio/telrivo/poiclib/TelrivoButton;ZIZZ)V", "GetOnButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZHandler:IO.Telrivo.Poiclib.ITelrivoButtonListenerInvoker, Telrivo.Android")]
        void OnButtonSingleOrDoubleClick (global::IO.Telrivo.Poiclib.TelrivoButton p0, bool p1, int p2, bool p3, bool p4);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/interface[@name='TelrivoButtonListener']/method[@name='onButtonSingleOrDoubleClickOrHold' and count(parameter)=6 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton'] and parameter[2][@type='boolean'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean'] and parameter[6][@type='boolean']]"
        [Register ("onButtonSingleOrDoubleClickOrHold", "(Lio/telrivo/poiclib/TelrivoButton;ZIZZZ)V", "GetOnButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZHandler:IO.Telrivo.Poiclib.ITelrivoButtonListenerInvoker, Telrivo.Android")]
        void OnButtonSingleOrDoubleClickOrHold (global::IO.Telrivo.Poiclib.TelrivoButton button, bool wasQueued, int timeDiff, bool isSingleClick, bool isDoubleClick, bool isHold);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/interface[@name='TelrivoButtonListener']/method[@name='onButtonUpOrDown' and count(parameter)=5 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton'] and parameter[2][@type='boolean'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean']]"
        [Register ("onButtonUpOrDown", "(Lio/telrivo/poiclib/TelrivoButton;ZIZZ)V", "GetOnButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZHandler:IO.Telrivo.Poiclib.ITelrivoButtonListenerInvoker, Telrivo.Android")]
        void OnButtonUpOrDown (global::IO.Telrivo.Poiclib.TelrivoButton p0, bool p1, int p2, bool p3, bool p4);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/interface[@name='TelrivoButtonListener']/method[@name='onConnect' and count(parameter)=1 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton']]"
        [Register ("onConnect", "(Lio/telrivo/poiclib/TelrivoButton;)V", "GetOnConnect_Lio_telrivo_poiclib_TelrivoButton_Handler:IO.Telrivo.Poiclib.ITelrivoButtonListenerInvoker, Telrivo.Android")]
        void OnConnect (global::IO.Telrivo.Poiclib.TelrivoButton p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/interface[@name='TelrivoButtonListener']/method[@name='onConnectionFailed' and count(parameter)=2 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton'] and parameter[2][@type='int']]"
        [Register ("onConnectionFailed", "(Lio/telrivo/poiclib/TelrivoButton;I)V", "GetOnConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_IHandler:IO.Telrivo.Poiclib.ITelrivoButtonListenerInvoker, Telrivo.Android")]
        void OnConnectionFailed (global::IO.Telrivo.Poiclib.TelrivoButton p0, int p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/interface[@name='TelrivoButtonListener']/method[@name='onDisconnect' and count(parameter)=3 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
        [Register ("onDisconnect", "(Lio/telrivo/poiclib/TelrivoButton;IZ)V", "GetOnDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZHandler:IO.Telrivo.Poiclib.ITelrivoButtonListenerInvoker, Telrivo.Android")]
        void OnDisconnect (global::IO.Telrivo.Poiclib.TelrivoButton p0, int p1, bool p2);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/interface[@name='TelrivoButtonListener']/method[@name='onGotRevision' and count(parameter)=2 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton'] and parameter[2][@type='int']]"
        [Register ("onGotRevision", "(Lio/telrivo/poiclib/TelrivoButton;I)V", "GetOnGotRevision_Lio_telrivo_poiclib_TelrivoButton_IHandler:IO.Telrivo.Poiclib.ITelrivoButtonListenerInvoker, Telrivo.Android")]
        void OnGotRevision (global::IO.Telrivo.Poiclib.TelrivoButton p0, int p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/interface[@name='TelrivoButtonListener']/method[@name='onReadRemoteRssi' and count(parameter)=3 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register ("onReadRemoteRssi", "(Lio/telrivo/poiclib/TelrivoButton;II)V", "GetOnReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_IIHandler:IO.Telrivo.Poiclib.ITelrivoButtonListenerInvoker, Telrivo.Android")]
        void OnReadRemoteRssi (global::IO.Telrivo.Poiclib.TelrivoButton p0, int p1, int p2);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/interface[@name='TelrivoButtonListener']/method[@name='onReady' and count(parameter)=1 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton']]"
        [Register ("onReady", "(Lio/telrivo/poiclib/TelrivoButton;)V", "GetOnReady_Lio_telrivo_poiclib_TelrivoButton_Handler:IO.Telrivo.Poiclib.ITelrivoButtonListenerInvoker, Telrivo.Android")]
        void OnReady (global::IO.Telrivo.Poiclib.TelrivoButton p0);

    }
}
