/*
 * Defines two event argument types: one carries a _DATA_TYPE value telling which kind of data was
 * updated, and the other carries a raw byte buffer together with a separate length.
 */
using System;
using System.IO.Ports;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace ElsaZa
{
    public class Device_DataUpdatedEventArgs : EventArgs
    {
        public _DATA_TYPE typeData;

        public Device_DataUpdatedEventArgs(_DATA_TYPE type)
        {
            typeData = type;
        }
    }

    public class Device_RegularDataUpdatedEventArgs : EventArgs
    {
        public int length;
        public byte[] InBuf;
        public Device_RegularDataUpdatedEventArgs(byte[] buf, int len)
        {
            length = len;
            InBuf = buf;
        }
    }
}
