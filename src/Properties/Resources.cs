/*
 * Opens the shutter WAV embedded in this assembly as a new stream on each read.
 */
using System.IO;

//シャッター音のリソース: アセンブリに埋め込んだWAV
namespace capchu2.Properties{

	internal class Resources{
		internal static Stream f4_shutter{
			get{ return typeof(Resources).Assembly.GetManifestResourceStream("capchu2.Properties.f4_shutter.wav"); }
		}
	}
}
