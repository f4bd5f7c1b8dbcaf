/*
 * Supplies the raw bytes of an info field, built either from text or from given bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SmartApp.Logic.SmartBadge.Messages
{
    public interface IInfoField
    {
        List<byte> GetBytes();
    }

    public class InfoField : IInfoField
    {
        /// <summary>
        /// Encodes the text as UTF-8 with one trailing zero byte, so empty text gives the single
        /// byte 0 and "Hi" gives 48 69 00.
        /// </summary>
        public InfoField()
        {
            Text = string.Empty;
            textBytes = Encoding.UTF8.GetBytes(Text + "\0").ToList();
        }

        public InfoField(string Text)
        {
            this.Text = Text;
            textBytes = Encoding.UTF8.GetBytes(Text + "\0").ToList();
        }

        public InfoField(byte[] bytes)
        {
            Text = BitConverter.ToString(bytes.ToArray());
            textBytes = bytes.ToList();
        }

        /// <summary>
        /// Returns the stored list itself, so changes made by the caller show up in later calls.
        /// </summary>
        public List<byte> GetBytes()
        {
            return textBytes;
        }

        private string Text { get; }

        private List<byte> textBytes;
    }
}
