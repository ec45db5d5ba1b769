// Stand-in for the old Ionic.Utils.Zip library, which no package registry serves: its ZipFile, handed on to
// DotNetZip's Ionic.Zip.ZipFile (the same constructor, AddFile and Save).
namespace Ionic.Utils.Zip
{
    public class ZipFile : Ionic.Zip.ZipFile
    {
        public ZipFile(string fileName) : base(fileName) { }
    }
}
