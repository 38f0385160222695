namespace dorbenor.kwestionariusze.enums
{
    /// <summary>
    /// Which workers see a questionnaire's tile: everyone, employees only or contractors only.
    /// </summary>
    public enum TypyWidocznosci
    {
        All,
        Pracownik,
        Zleceniobiorca
    }
}
