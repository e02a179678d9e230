/*
 * Models a set of production resources, each with its lifetime use, set priority, set number and
 * setup-only flag. Adding an item keeps the set sorted by resource code, and GetKey joins those
 * codes into a string. The equality comparer uses that string so two sets with the same codes
 * count as equal, whatever order they were added in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ScheduleDataModel;

namespace BaseAlgorithm
{
    public class ProdResourceCombination
    {
        public string ProdResourceCode;
        public IProdResource ProdResourceItem;
        public double LifetimeConsumption;
        public int SetPriority;
        public int SetNo;
        public bool JustForSetupTime;

        public ProdResourceCombination(IProdResource pProdResource, double pLifetimeConsumption, int pSetPriority, int pSetNo, bool pJustForSetupTime)
        {
            ProdResourceItem = pProdResource;
            // Reads Code at once, so a null resource throws here.
            ProdResourceCode = pProdResource.Code;
            LifetimeConsumption = pLifetimeConsumption;
            SetPriority = pSetPriority;
            SetNo = pSetNo;
            JustForSetupTime = pJustForSetupTime;
        }
    }

    public class ProdResourceCombinations
    {
        List<ProdResourceCombination> fList;
        public List<ProdResourceCombination> List
        {
            get { return fList; }
        }
        public ProdResourceCombinations()
        {
            fList = new List<ProdResourceCombination>();
        }

        public void Add(ProdResourceCombination item)
        {
            fList.Add(item);

            // Re-sorted after every insert, so List and GetKey always follow code order. Adding B
            // and then A gives the key "A##B##".
            fList.Sort(new ProdResourceCombinationsSort());
        }

        public void Remove(ProdResourceCombination item)
        {
            // Removing keeps the remaining order, so no re-sort is needed.
            fList.Remove(item);
        }

        public string GetKey()
        {
            string key = "";
            foreach (ProdResourceCombination item in fList)
            {
                // Every code, repeats included, gets a trailing "##". An empty set gives an empty
                // key.
                key += item.ProdResourceCode + "##";
            }

            return key;
        }

    }

    class ProdResourceCombinationsSort : IComparer<ProdResourceCombination>
    {
        public int Compare(ProdResourceCombination x, ProdResourceCombination y)
        {
            // Uses String.Compare without options, so ordering follows the current culture's
            // rules.
            return String.Compare(x.ProdResourceCode, y.ProdResourceCode);
        }
    }
    class ProdResourceCombinationComparer : IEqualityComparer<ProdResourceCombinations>
    {

        public bool Equals(ProdResourceCombinations x, ProdResourceCombinations y)
        {
            // Two sets are equal when their sorted code strings match; the other fields of each
            // item are not compared.
            return x.GetKey().Equals(y.GetKey());
        }

        public int GetHashCode(ProdResourceCombinations obj)
        {
            // Hashes the same key that Equals compares, so equal sets share a hash and can be
            // deduplicated in hashed collections.
            return obj.GetKey().GetHashCode();
        }
    }


}
