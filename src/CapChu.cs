/*
 * Helper routines for a capture tool: JpegEncode finds the system JPEG encoder and builds a
 * one-entry quality parameter set, Convert rescales bitmaps by percentage or to a fixed width or
 * height, and CommonFunc gives a timestamp string, plays a resource shutter sound, and converts
 * between inner size and window size using fixed margins.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;


using capchu2.Properties;

//JPEG画質設定の部品
namespace capchuSub{

	public class JpegEncode{
		/// <summary>
		/// If no encoder reports the JPEG format GUID, jpgEncoder keeps whatever the caller passed
		/// in.
		/// </summary>
		public void encode(decimal quality, ref ImageCodecInfo jpgEncoder, ref EncoderParameters encParams){

			foreach(ImageCodecInfo ci in ImageCodecInfo.GetImageEncoders() ){
				if(ci.FormatID == ImageFormat.Jpeg.Guid){
					jpgEncoder = ci;
					break;
				}
			}
						//他の画像フォーマット用のエンコーダは、同様にして記述する
			EncoderParameter qualityParam = new EncoderParameter(Encoder.Quality, (long)quality);
			encParams = new EncoderParameters(1);   //使用するParameter数
			encParams.Param[0] = qualityParam;
			
		}
	}

	//ピクセル数、圧縮率を操作するプログラム
	public class Convert
	{

		//圧縮率を変換する部品
		public Bitmap squeezePicture(Bitmap buf, decimal squeeze)
		{
			if(buf == null)
				return null;

			if(squeeze != 100)
			{			
				// squeeze is truncated to int first, and each side is multiplied before dividing;
				// for example, a width of 1920 at 50 gives 960.
				Bitmap ret_bmp = new Bitmap(buf.Width * (int)squeeze / 100, buf.Height * (int)squeeze / 100);
				using (Graphics graphics = Graphics.FromImage(ret_bmp)) 
				{
				    //補完モードを設定する
					graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
					graphics.DrawImage(buf, 0, 0, ret_bmp.Width, ret_bmp.Height);
				}
				// The input bitmap is not disposed, and at 100 the same object is returned.
				buf = ret_bmp;
			}
			
			return buf;
		}      
       
        //ピクセル数を変換する部品
       	public Bitmap convertPixel(Bitmap buf, decimal size,bool yoko)
        {

            int x, y;
            x = (int)size;
            y = (int)size;

            // yoko fixes the width and derives the height; for example, 800x600 with a size of 400
            // gives 400x300. Otherwise the height is fixed.
            if (yoko)
                y = buf.Height * x / buf.Width;
            else
                x = buf.Width * y / buf.Height;
            

            
            //Graphicsオブジェクトを取得    

            Bitmap ret_bmp = new Bitmap(x, y);
            using (Graphics graphics = Graphics.FromImage(ret_bmp))
            {
                // 画像を指定したサイズで指定した座標(X、Y)へ描画  
                graphics.DrawImage(buf, 0, 0, x, y);
            }

            return ret_bmp;
        
         }     

	}

	public class CommonFunc
	{
		//撮影日の取得
		public string takeDate()
		{
			// The string starts with a space and uses hyphens in the time.
			return DateTime.Now.ToString(" yyyy-MM-dd HH-mm-ss");
		}

		//シャッター音の再生
		public void playSound()
		{
			Stream stream = Resources.f4_shutter;
			SoundPlayer player = new SoundPlayer(stream);
			
		    // 再生が終了するまで待機する
			player.PlaySync();
			// PlaySync has already blocked until playback ended.
			player.Dispose();
			stream.Close();

		}

		//撮影画面のウィンドウサイズ
		public int[] takeCapWinSize(decimal sizex,decimal sizey)
		{	//ウィンドウサイズ
			int lmargin =8;
			int tmargin =29;

			int[] pos = new int[2];
			// This adds an 8-pixel border on each side and a 29-pixel top, so 640x480 gives
			// 656x517.
			pos[0] = (int)sizex + lmargin*2;
			pos[1] = (int)sizey + tmargin+ lmargin;			

			return pos;
		}

		//撮影画面のフレームサイズ
		public int[] takeCapFrameSize(decimal sizex,decimal sizey)
		{	
			//ウィンドウサイズ
			int lmargin =8;
			int tmargin =29;
			
			int[] pos = new int[2];
			// This is the inverse of takeCapWinSize, so 656x517 gives 640x480.
			pos[0] = (int)sizex - lmargin*2;
			pos[1] = (int)sizey - tmargin - lmargin;			

			return pos;

		}

	}  


}
