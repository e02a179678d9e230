/*
 * Wraps a BaseBOMExtractorUI so that its text form is the extractor's name. GetExtractorName and
 * GetExtractorId read straight through, so a null wrapped value makes them and ToString throw.
 */
using System;

namespace ElveTor.Models
{
    public class LBOMExtractorSelectionItem
    {
        private BaseBOMExtractorUI fValue;
        public LBOMExtractorSelectionItem(BaseBOMExtractorUI pValue)
        {
            fValue = pValue;
        }
        public BaseBOMExtractorUI Value
        {
            get { return fValue; }
            set { fValue = value; }
        }
        public override String ToString()
        {
            return GetExtractorName();
        }

        public String GetExtractorName()
        {
            return fValue.ExtractorName;
        }
        public int GetExtractorId()
        {
            return fValue.ExtractorId;
        }
    }
}
