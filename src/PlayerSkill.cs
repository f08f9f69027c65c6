/// <summary>
/// The player's skills: XY is the luck chance in percent; intXY, intYG and intHL count what trains them.
/// </summary>
[System.Serializable]
public class PlayerSkill
{
    public int XY, intXY, intYG, intHL;
}
