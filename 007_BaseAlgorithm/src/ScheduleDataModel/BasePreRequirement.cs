/*
 * Declares COM interfaces, each bound by its Guid to an existing IID, for walking pairs of
 * production resources and products: the list gives a count and an indexed getter that returns a
 * pair, and each pair returns its product list.
 */
using System;
using System.Runtime.InteropServices;

namespace ScheduleDataModel
{
    #region LifeTime & ProdResource

    [ComImport]
    [Guid("F5F3A77D-A1E0-4CF7-AA71-02B8FE7EF793")]
    public interface IProdResourceProductPairList
    {
        [DispId(201)]
        int ProdResourceProductPairCount
        {
            get;
        }

        [DispId(202)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProdResourceProductPair GetProdResourceProductPair([In] int index);
    }

    [ComImport]
    [Guid("86E188AA-7993-4446-89B0-9218329A3606")]
    public interface IProdResourceProductPair
    {
        [DispId(201)]
        IProductList ProductList
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    #endregion LifeTime & ProdResource
}
