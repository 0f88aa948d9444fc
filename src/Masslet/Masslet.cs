/*
 * Defines the event contract by which components hand byte arrays to each other, plus an abstract
 * base with start and stop operations.
 */
using System;

namespace Masslets
{
    public delegate void MassletDataReadyEventHandler(Object sender, MassletEventArgs e);

    public class MassletEventArgs : EventArgs
    {
        public byte[] mData;

        public MassletEventArgs(byte[] data)
        {
            mData = data;
        }
    }

    public abstract class Masslet
    {
        public abstract bool Start();
        public abstract bool Stop();
    }
}
