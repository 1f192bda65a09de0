/*
 * xUnit tests for JPEG encoding, percent scaling, aspect-keeping resizing, the timestamp suffix,
 * the sound call and the conversion between window and frame sizes; each test makes its own
 * bitmaps and helpers.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using capchuSub;
using Xunit;

public class CapChuTests{

	/// <summary>
	/// Encodes into memory instead of a file and returns the byte count, after checking that the
	/// codec chosen is the JPEG one.
	/// </summary>
	static long jpegSize(Bitmap bmp, decimal quality){
		ImageCodecInfo codec = null;
		EncoderParameters encParams = null;
		new JpegEncode().encode(quality, ref codec, ref encParams);
		Assert.Equal(ImageFormat.Jpeg.Guid, codec.FormatID);
		using(MemoryStream stream = new MemoryStream()){
			bmp.Save(stream, codec, encParams);
			return stream.Length;
		}
	}

	[Fact]
	public void EncodeSavesJpegSmallerAtLowerQuality(){
		Bitmap bmp = new Bitmap(64, 64);
		for(int x = 0; x < 64; x++)
			for(int y = 0; y < 64; y++)
				bmp.SetPixel(x, y, Color.FromArgb(x * 4, y * 4, x * y % 256));
		Assert.True(jpegSize(bmp, 10) < jpegSize(bmp, 95));
	}

	[Fact]
	public void SqueezePictureScalesByPercent(){
		Bitmap bmp = new capchuSub.Convert().squeezePicture(new Bitmap(200, 100), 50);
		Assert.Equal(new Size(100, 50), bmp.Size);
		// The same halving must also hold for an indexed 8bpp source.
		bmp = new capchuSub.Convert().squeezePicture(new Bitmap(200, 100, PixelFormat.Format8bppIndexed), 50);
		Assert.Equal(new Size(100, 50), bmp.Size);
	}

	[Fact]
	public void SqueezePictureGivesNullForNullAndSameAt100(){
		Bitmap bmp = new Bitmap(20, 10);
		Assert.Null(new capchuSub.Convert().squeezePicture(null, 50));
		Assert.Same(bmp, new capchuSub.Convert().squeezePicture(bmp, 100));
	}

	[Fact]
	public void ConvertPixelKeepsAspectByWidthAndByHeight(){
		Bitmap bmp = new Bitmap(1920, 1080);
		Assert.Equal(new Size(960, 540), new capchuSub.Convert().convertPixel(bmp, 960, true).Size);
		// 1920x1080 at width 960 or at height 540 both give 960x540.
		Assert.Equal(new Size(960, 540), new capchuSub.Convert().convertPixel(bmp, 540, false).Size);
	}

	[Fact]
	public void TakeDateStampsNow(){
		string stamp = new CommonFunc().takeDate();
		Assert.Equal(' ', stamp[0]);
		DateTime date = DateTime.ParseExact(stamp.Substring(1), "yyyy-MM-dd HH-mm-ss", null);
		Assert.True((DateTime.Now - date).TotalSeconds < 5);
	}

	[Fact]
	public void PlaySoundReturns(){
		new CommonFunc().playSound();
	}

	[Fact]
	public void CapWindowAndFrameSizesUndoEachOther(){
		// The window adds 16 to the width and 37 to the height, and the frame size takes them off
		// again.
		Assert.Equal(new int[]{656, 517}, new CommonFunc().takeCapWinSize(640, 480));
		Assert.Equal(new int[]{640, 480}, new CommonFunc().takeCapFrameSize(656, 517));
	}
}
