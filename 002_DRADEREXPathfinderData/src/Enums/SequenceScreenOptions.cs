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
        None,
        // the sequence screen's name for the stored AutoAndFavorites: both lists shown
        Neither = AutoAndFavorites
    }
}
