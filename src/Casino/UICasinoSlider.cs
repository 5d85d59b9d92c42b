namespace Casino
{
    /// <summary>
    /// The raise slider: its value picks a share of this client's chips.
    /// </summary>
    public class UICasinoSlider : UISlider
    {
        public static UICasinoSlider current;

        public static int CurrentValue
        {
            get { return (int)(current.value * JokerUserUtils.GetChip(SmartFoxConnection.Connection.MySelf)); }
        }
    }
}
