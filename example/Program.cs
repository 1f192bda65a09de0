/*
 * Runs the image steps once from the command line: shrinks the picture in args[0] by the
 * percentage in args[1], resizes it to the width in args[2], saves a JPEG at quality args[3] with
 * a timestamped name, then prints the image, window and frame sizes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using capchuSub;

//部品を一度ずつ呼ぶ例: example.exe 画像 圧縮率 幅 画質
class Program{
	static void Main(string[] args){
		capchuSub.Convert convert = new capchuSub.Convert();
		CommonFunc common = new CommonFunc();
		Bitmap buf = convert.squeezePicture(new Bitmap(args[0]), decimal.Parse(args[1]));
		// Passing true makes args[2] the target width, and the height keeps the aspect ratio, as
		// the tests check.
		buf = convert.convertPixel(buf, decimal.Parse(args[2]), true);

		ImageCodecInfo jpgEncoder = null;
		EncoderParameters encParams = null;
		new JpegEncode().encode(decimal.Parse(args[3]), ref jpgEncoder, ref encParams);
		string path = Path.GetFullPath(Path.GetFileNameWithoutExtension(args[0]) + common.takeDate() + ".jpg");
		buf.Save(path, jpgEncoder, encParams);
		common.playSound();

		int[] win = common.takeCapWinSize(buf.Width, buf.Height);
		int[] frame = common.takeCapFrameSize(win[0], win[1]);
		Console.WriteLine("{0} {1}x{2}", path, buf.Width, buf.Height);
		Console.WriteLine("window {0}x{1}, frame {2}x{3}", win[0], win[1], frame[0], frame[1]);
	}
}
