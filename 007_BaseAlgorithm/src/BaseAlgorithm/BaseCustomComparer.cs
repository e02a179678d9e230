using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Schedule;
using ScheduleDataModel;


namespace BaseAlgorithm
{
    /// <summary>
    /// Algoritma sonucu oluşan varyant listesini sıralayan sıralama metodu
    /// </summary>
    public class BaseCustomComparer : IComparer<OperationProdResourceMachineInfo>
    {
        #region Private members
        /// <summary>
        /// Sort criteria in priority order. Later entries only break ties left by earlier ones.
        /// </summary>
        private List<TAlgorithmSortType> fAlgorithmSortTypeList;
        private TAlgorithmSortType fAlgorithmSortType;
        #endregion



        #region Constructor
        /// <summary>
        /// Varyant sıralaması için kullanılan sort değerleri ile
        /// tanımlanacak constructor.
        /// </summary>
        /// <param name="pAlgorithmSortType">Algoritma sıralama kriteri (EDD, SPT, ATCS vs)</param>
        public BaseCustomComparer(List<TAlgorithmSortType> pAlgorithmSortTypeList)
        {
            criterionIndex = 0;
            fAlgorithmSortTypeList = pAlgorithmSortTypeList;

            // An empty criteria list falls back to EDD as the only criterion.
            if (fAlgorithmSortTypeList.Count > criterionIndex)
                fAlgorithmSortType = fAlgorithmSortTypeList.ElementAt(criterionIndex);
            else
                fAlgorithmSortType = TAlgorithmSortType.alEDD;
        }
        #endregion

        /// <summary>
        /// Compare changes this field and fAlgorithmSortType while recursing and restores both
        /// before returning. One instance should therefore serve one sort at a time.
        /// </summary>
        int criterionIndex;

        #region Custom Compare Method
        /// <summary>
        /// Algoritmanın seçilen çeşidine göre sıralama metodu.
        ///  EDD : ilk bitirilmesi gereken, sonra bitirilmesi gereken,..  (Earliest Due Date Priority Rule)
        ///  SPT : İşlem süresi kısa olandan uzuna, Shortest Processing Time First Priority Rule
        ///  ATCS : ATCS olanları EDD'ye göre sıralayan algoritmadır.
        ///  OPST : Hazırlık zamanı en çok olan varyanların sonlara alınmasını sağlar.
        /// </summary>        
        /// <returns>Sıralamada Önde olan obje için -1, arkada olan için 1, sıra önemli değilse 0 değeri döner.</returns>
        public int Compare(OperationProdResourceMachineInfo x, OperationProdResourceMachineInfo y)//Algoritma sort kriteri
        {
            int deger = 0;
            int listOrder = 0;
            // Sort values are compared position by position until one differs. If the lists have
            // different lengths but an equal common prefix, they count as equal under this
            // criterion.
            while (deger == 0 && x.GetAlgorithmSortValueList(fAlgorithmSortType).Count > listOrder && y.GetAlgorithmSortValueList(fAlgorithmSortType).Count > listOrder)
            {
                // Each value is cast to IComparable, so the values at the same position must be of
                // mutually comparable types.
                deger = ((IComparable)x.GetAlgorithmSortValueList(fAlgorithmSortType)[listOrder]).CompareTo(y.GetAlgorithmSortValueList(fAlgorithmSortType)[listOrder]);
                // Reverse-compare criteria flip the sign so that larger values sort first.
                deger = (Utility.UseReverseCompare(fAlgorithmSortType)) ? deger * -1 : deger;
                listOrder++;
            }

            // esit ise daha 1 sortcriteria listesinde sortcriterion daha varsa bakmaya devam et
            if (deger == 0)
            {
                if (fAlgorithmSortTypeList.Count > criterionIndex + 1)
                {
                    criterionIndex++;
                    TAlgorithmSortType fAlgorithmSortType_org = fAlgorithmSortType;
                    fAlgorithmSortType = fAlgorithmSortTypeList.ElementAt(criterionIndex);

                    // A recursive call moves to the next criterion. Example: with [EDD, SPT] and
                    // equal EDD values, the SPT values decide the order.
                    deger = Compare(x, y);

                    fAlgorithmSortType = fAlgorithmSortType_org;
                    criterionIndex--;
                }
                else
                { // yoksa return 0
                    return 0;
                }
            }

            return deger;
        }
        #endregion
    }
}
