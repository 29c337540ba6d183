/*
 * Holds one label record with its print-copy count, product text fields, price and barcode data,
 * with EntryType starting as Unbound.
 */
namespace Dradario.Isupos.LabelPrint
{
    public class DataEntry
    {
        public int PrintCopies { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// DataFile uses this value as its dictionary key, so it must be non-null and unique within
        /// one file.
        /// </summary>
        public string ArticleNumber { get; set; }
        public string Description { get; set; }
        public string Group { get; set; }
        public string Brand { get; set; }
        public decimal Price { get; set; }
        public string Location { get; set; }
        public string Barcode { get; set; }
        public string Serialnumber { get; set; }
        public string SupplierArticleNumber { get; set; }
        public EntryTypeEnum EntryType { get; set; }
        public string AttributeComboString { get; set; }

        public DataEntry() {
            this.EntryType = EntryTypeEnum.Unbound;
        }
    }
}
