using ScheduleDataModel;

namespace BaseAlgorithm
{
    public class UsedDocumentRef
    {
        public IDocument Document;
        public int Count;//yapılan toplam iş emri sayısı döndürülür

        public UsedDocumentRef(IDocument pDocument)
        {
            Document = pDocument;
            // The count starts at zero; this class never increments it.
            Count = 0;
        }
    }
}
