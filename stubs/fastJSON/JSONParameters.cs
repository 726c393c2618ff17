// Stand-in for fastJSON (mgholam, 2.x): JSONParameters; the "$types" extension is never written here.
namespace fastJSON
{
    public class JSONParameters
    {
        public bool UseExtensions = true;
    }
}
