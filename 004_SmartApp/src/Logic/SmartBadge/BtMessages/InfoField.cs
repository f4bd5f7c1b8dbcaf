/*
 * Wraps a byte payload: text is stored as UTF-8 with a trailing zero byte, and raw bytes are kept
 * as given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SmartApp.Logic.SmartBadge.BtMessages
{
    public class InfoField : IInfoField
    {
        private string Text { get; }
        private List<byte> textBytes;

        public InfoField()
        {
            Text = "";
            textBytes = Encoding.UTF8.GetBytes(Text + '\0').ToList();
        }

        public InfoField(string Text)
        {
            this.Text = Text;
            textBytes = Encoding.UTF8.GetBytes(Text + '\0').ToList();
        }

        /// <summary>
        /// No terminator is appended here, and Text becomes hyphenated hex such as 0A-FF.
        /// </summary>
        public InfoField(byte[] bytes)
        {
            Text = BitConverter.ToString(bytes.ToArray());
            textBytes = bytes.ToList();
        }

        /// <summary>
        /// Returns the stored list itself.
        /// </summary>
        public List<byte> GetBytes()
        {
            return textBytes;
        }
    }
}
