/*
 * Receives image bytes from an upstream stage, shows them in a WinForms picture box, and forwards
 * the same bytes to its own subscribers. Upstream stages get the receive callback through
 * DataInput. Downstream stages register through DataOutput or DataReadyEvent, and both feed one
 * shared delegate chain. SetDisplayInf must run before any data arrives, because the callback uses
 * the picture box it sets.
 */
using System;
using System.Drawing;
using Masslets;
using System.Windows.Forms;

namespace Masslets.ImageProcess
{
    public class Display:Masslet, DataOutput, DataInput
    {
        private IntPtr m_dispHandle;
        private PictureBox m_picBox;
        private MassletDataReadyEventHandler DataReceiveHandle;
        private int m_width;
        private int m_height;
        //定义委托
        public delegate void UpdatePicBoxCallback(Image im);

        public event MassletDataReadyEventHandler DataReadyEvent
        {
            add { DataReceiveHandle += value; }
            remove { DataReceiveHandle -= value; }
        }

        public Display()
        {

        }

        public Display(IntPtr p, int w, int h)

        {
            m_dispHandle = p;

            m_width = w;
            m_height = h;

        }
        public MassletDataReadyEventHandler DataRequestHandler;

        void DataOutput.AddSubscriber(MassletDataReadyEventHandler subs, bool bAdd)
        {
            if (bAdd)
                DataReceiveHandle += subs;
            else
                DataReceiveHandle -= subs;

        }
        #region DataInput Members

        /// <summary>
        /// Builds the callback delegate on the first request and keeps it in the public field, so
        /// repeated calls return the same delegate.
        /// </summary>
        MassletDataReadyEventHandler DataInput.GetSubscriber()
        {
            if (DataRequestHandler == null)
                DataRequestHandler = DataReceiveCallBack;

            return DataRequestHandler;
        }

        /// <summary>
        /// Invoke runs ShowImage on the picture box's UI thread and waits for it, so the image is
        /// set before the bytes go on to subscribers.
        /// </summary>
        public void DataReceiveCallBack(Object sender, MassletEventArgs e)
        {
            //更新界面
            m_picBox.Invoke(new UpdatePicBoxCallback(this.ShowImage), Converters.byteArrayToImage(e.mData));

            if (DataReceiveHandle != null)
            {
                DataReceiveHandle(this, new MassletEventArgs(e.mData));
            }
        }

        #endregion
        public override bool Start()
        {
            throw new Exception("The method or operation is not implemented.");

        }

        public override bool Stop()
        {
            throw new Exception("The method or operation is not implemented.");

        }
        //设置Display参数
        public void SetDisplayInf(PictureBox p, int w, int h)
        {
            m_picBox = p;
            m_width = w;
            m_height = h;
        }
        private void ShowImage(Image im)
        {
            m_picBox.Image = im;
        }
    }
}
