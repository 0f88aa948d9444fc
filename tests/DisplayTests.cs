/*
 * Tests Display through its input and output interfaces, using a picture box sized 3 by 2 and a
 * handler that records what is passed on. One test feeds a 3 by 2 PNG, expects it shown and the
 * same array forwarded with the display as sender, then unsubscribes and expects nothing further.
 * The other expects an ArgumentException and no forwarding for bytes that are not an image.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Masslets;
using Masslets.ImageProcess;
using Xunit;

public class DisplayTests
{
    private PictureBox m_picBox = new PictureBox();
    private Display m_display = new Display();
    private MassletDataReadyEventHandler m_input;
    private MassletEventArgs m_passed;

    public DisplayTests()
    {
        // Forces the control and its handle to be created before the display is given the box.
        m_picBox.CreateControl();
        m_display.SetDisplayInf(m_picBox, 3, 2);
        ((DataOutput)m_display).AddSubscriber(Passed, true);
        m_input = ((DataInput)m_display).GetSubscriber();
    }

    private void Passed(Object sender, MassletEventArgs e)
    {
        Assert.Same(m_display, sender);
        m_passed = e;
    }

    [Fact]
    public void ShowsImageAndPassesItOnUntilRemoved()
    {
        MemoryStream png = new MemoryStream();
        new Bitmap(3, 2).Save(png, ImageFormat.Png);
        byte[] data = png.ToArray();

        m_input(this, new MassletEventArgs(data));
        Assert.Equal(new Size(3, 2), m_picBox.Image.Size);
        Assert.Same(data, m_passed.mData);

        m_passed = null;
        ((DataOutput)m_display).AddSubscriber(Passed, false);
        m_input(this, new MassletEventArgs(data));
        Assert.Null(m_passed);
    }

    [Fact]
    public void BytesThatAreNoImageThrowAndPassNothingOn()
    {
        Assert.Throws<ArgumentException>(() => m_input(this, new MassletEventArgs(new byte[] { 1, 2, 3 })));
        Assert.Null(m_passed);
    }
}
