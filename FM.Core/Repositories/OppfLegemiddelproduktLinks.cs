namespace FM.Core.Repositories
{
    /// <summary>
    /// The link key of the product number of the catalogue's medicinal products, the same key the package and
    /// trade goods records use (OppfLegemiddelpakningLinks.ProductId, OppfHandelsvareLinks.ProductId);
    /// FestRecordRepository pads its values to six digits.
    /// </summary>
    public static class OppfLegemiddelproduktLinks
    {
        public const string ProductId = "ProductId";
    }
}
