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
        None,
        // the sequence screen's name for the stored AutoAndFavorites: both lists shown
        Neither = AutoAndFavorites,
        // what the screen keeps after a search found nothing: no SmartPath list, the favourites (and
        // the editor); the next search that finds sequences lists both again
        EditorOnly = Favorites
    }
}
