namespace DRADEREX.Pathfinder.Data.Enums
{
    public enum SequenceScreenOptions
    {
        AutoOnly,
        FavoritesOnly,
        AutoAndFavorites
    }
}
