using System;

delegate void _JniMarshal_PPLIZI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, bool p2, int p3);
delegate void _JniMarshal_PPLLIZI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2, bool p3, int p4);
delegate void _JniMarshal_PPLZIZZZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1, int p2, bool p3, bool p4, bool p5);
delegate void _JniMarshal_PPLZIZZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1, int p2, bool p3, bool p4);
delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
delegate void _JniMarshal_PPLII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
delegate void _JniMarshal_PPLIZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, bool p2);
delegate void _JniMarshal_PPLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate void _JniMarshal_PPLZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1);
delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
/// <summary>
/// The only type here with a return value, matching n_OnStartScanFailed.
/// </summary>
delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
