/*
 * Two string fields for one grid image; GridViewAdapter decodes the ImageOriginal file.
 */
namespace OBROVIO.Droid.Helpers
{
    public class ImageItem
    {
        public string ImageResourceId { get; set; }
        public string ImageOriginal { get; set; }

    }
}
