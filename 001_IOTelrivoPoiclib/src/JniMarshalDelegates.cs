using System;

delegate void _JniMarshal_PPLIZI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, bool p2, int p3);
delegate void _JniMarshal_PPLLIZI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2, bool p3, int p4);
delegate void _JniMarshal_PPLZIZZZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1, int p2, bool p3, bool p4, bool p5);
delegate void _JniMarshal_PPLZIZZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1, int p2, bool p3, bool p4);
