/*
 * Shows the application version in a label when the panel starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class TopPanel : Singleton<TopPanel>
{
    public Text lblVersion;

    void Start()
    {
        setVersionTag();
    }

    void setVersionTag()
    {
        lblVersion.text = "Version: " + Application.version;
    }


}
