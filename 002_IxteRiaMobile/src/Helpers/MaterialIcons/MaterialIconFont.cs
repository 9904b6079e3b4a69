namespace IxteRia.Mobile.Helpers.MaterialIcons
{
    /// <summary>
    /// Material icon glyphs that XAML names through {x:Static}; show them with the MaterialIcon font.
    /// </summary>
    public static class MaterialIconFont
    {
        public const string StarText = MaterialIconCollection.mdstar;
    }
}
