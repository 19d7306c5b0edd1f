// Stand-ins for namespaces that game files name in a using directive and use nothing from
// (Boomlagoon.JSON, UnityEngine.Networking, UnityEngine.Audio): one empty type each, so the
// namespace exists.
namespace Boomlagoon.JSON
{
    public class JSONObject { }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest { }
}

namespace UnityEngine.Audio
{
    public class AudioMixer { }
}
