/*
 * Splits an entry at its first '=': itemNo keeps the text before it, and flag is true only when
 * the next character is "0".
 */
using System;

namespace AlriLin.Common
{
    public class TempMenuItem
    {
        private string _itemNo;
        private bool _flag;

        public TempMenuItem(string itemText)
        {
            // With no '=', IndexOf returns -1 and Substring throws.
            _itemNo = itemText.Substring(0, itemText.IndexOf('=')).ToString();

            if (itemText.Substring(itemText.IndexOf('=') + 1, 1).ToString() == "0")
            {
                _flag = true;
            }
            else
            {
                _flag = false;
            }
        }

        public string itemNo
        {
            get
            {
                return _itemNo;
            }
        }

        public bool flag
        {
            get
            {
                return _flag;
            }
        }
    }
}
