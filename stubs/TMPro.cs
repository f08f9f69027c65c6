// Stand-in for TextMesh Pro, which is not rebuilt here: a text's string and colour.
namespace TMPro
{
    public class TMP_Text : UnityEngine.Component
    {
        public string text;
        public UnityEngine.Color color;
    }
}
