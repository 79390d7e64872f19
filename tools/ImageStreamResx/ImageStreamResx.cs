// Writes an image list into a dialog's .resx: the entry <name>.ImageStream, an ImageListStreamer
// of <count> blank 16x16 images (the art is not part of the project); used for
// CysatorObjectsTreeControl.resx (treeImageList, 4) and CysatorNormDiaDlg.resx (symbolImageList, 2). Mono cannot serialize an ImageListStreamer itself, so its serialized form is
// made here: a "Data" byte array in the image-list stream format (header "MSFt", then the
// run-length coded stream: "IL" header, image count, size, then the image strip as a bitmap).
// Build and run under Mono:  mcs ImageStreamResx.cs -r:System.Windows.Forms && mono ImageStreamResx.exe <resx> <name> <count>
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

[Serializable]
class ImageStream : ISerializable
{
    byte[] data;
    public ImageStream(byte[] d) { data = d; }
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.SetType(typeof(ImageListStreamer));
        info.AddValue("Data", data);
    }
}

static class Program
{
    const int Size = 16;
    static int Count;

    //! The image strip: a 24-bit bitmap of Count images side by side, all white.
    static byte[] strip()
    {
        int w = Count * Size, stride = w * 3, pixels = stride * Size;
        MemoryStream s = new MemoryStream();
        BinaryWriter b = new BinaryWriter(s);
        b.Write((byte)'B'); b.Write((byte)'M'); b.Write(54 + pixels); b.Write(0); b.Write(54);
        b.Write(40); b.Write(w); b.Write(Size); b.Write((short)1); b.Write((short)24);
        b.Write(0); b.Write(0); b.Write(0); b.Write(0); b.Write(0); b.Write(0);   // BI_RGB, image size 0
        for (int i = 0; i < pixels; i++) b.Write((byte)0xFF);
        return s.ToArray();
    }

    static byte[] data()
    {
        MemoryStream s = new MemoryStream();
        BinaryWriter b = new BinaryWriter(s);
        b.Write(new byte[] { (byte)'I', (byte)'L', 1, 1 });
        b.Write((ushort)Count); b.Write((ushort)Count); b.Write((ushort)Count);  // count, max, columns
        b.Write((ushort)Size); b.Write((ushort)Size);
        b.Write(-1);                    // back colour: none
        b.Write((ushort)0x21);          // flags
        for (int i = 0; i < 4; i++) b.Write((short)-1);                       // overlays
        b.Write(strip());              // no mask follows
        byte[] raw = s.ToArray();
        MemoryStream o = new MemoryStream();
        o.Write(new byte[] { (byte)'M', (byte)'S', (byte)'F', (byte)'t' }, 0, 4);
        for (int i = 0; i < raw.Length; )                                     // runs: (count, byte)
        {
            int n = 1;
            while (i + n < raw.Length && raw[i + n] == raw[i] && n < 255) n++;
            o.WriteByte((byte)n); o.WriteByte(raw[i]);
            i += n;
        }
        return o.ToArray();
    }

    static void Main(string[] args)
    {
        string entry = args[1] + ".ImageStream";
        Count = int.Parse(args[2]);
        MemoryStream s = new MemoryStream();
        new BinaryFormatter().Serialize(s, new ImageStream(data()));
        string b64 = Convert.ToBase64String(s.ToArray(), Base64FormattingOptions.InsertLineBreaks);
        string resx = File.ReadAllText(args[0]);
        int at = resx.IndexOf("  <data name=\"" + entry + "\"");
        if (at < 0) at = resx.LastIndexOf("</root>");
        else resx = resx.Remove(at, resx.IndexOf("</data>", at) + "</data>\n".Length - at);
        resx = resx.Insert(at, "  <data name=\"" + entry + "\" mimetype=\"application/x-microsoft.net.object.binary.base64\">\n"
            + "    <value>\n        " + b64.Replace("\r\n", "\n        ") + "\n</value>\n  </data>\n");
        File.WriteAllText(args[0], resx);
    }
}
