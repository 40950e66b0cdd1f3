using System.Collections.Generic;

/// <summary>
/// Shows the props of the host's military title.
/// </summary>
public class DlgHostMedalPropPreview : DlgPanel
{
    public List<string> Props { get; private set; }

    public void ShowProp(List<string> props)
    {
        Props = props;
    }
}
