namespace DRADEREX.Pathfinder.Data.Enums
{
    public enum SequenceScreenOptions
    {
        AutoOnly,
        FavoritesOnly,
        AutoAndFavorites,
        Auto,
        Autos,
        Favorites,
        EditorOnly,
        Neither,
        None
    }
}
