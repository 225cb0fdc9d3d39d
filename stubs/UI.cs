// Stand-in for Unity UI and TextMeshPro: the controls and texts that the scripts in src/ use, as
// plain values that the start (Program.cs) sets from typed input and prints.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Toggle : Component
    {
        public bool isOn;
    }
}

namespace TMPro
{
    public class TMP_InputField : Component
    {
        public string text = "";
    }

    public class TextMeshProUGUI : Component
    {
        public string text = "";
    }
}
