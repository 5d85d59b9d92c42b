namespace Casino
{
    /// <summary>
    /// Sound clips under Resources, by name.
    /// </summary>
    public class CasinoAudioClipName
    {
        public const string soundChipMoveToPot = "Sounds/chip_move_to_pot";
        public const string soundDealCard = "Sounds/deal_card";
    }
}
