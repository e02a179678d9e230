using System;
using System.Collections.Generic;
using NetOpenX.Rest.Client;
using NetOpenX.Rest.Client.Model.NetOpenX;
using System.Threading.Tasks;
using System.Web;
using NetOpenX.Rest.Client.Model;
namespace NetOpenX.Rest.Client.BLL
{
[System.Runtime.InteropServices.ComVisible(false)]
#pragma warning disable 1591
public class FinishedGoodsReceiptWChangesManager : BaseManager 
{

	#region Constructor
	/// <summary>
	/// FinishedGoodsReceiptWChangesManager constructor
	/// </summary>
	/// <param name="oAuth2Data">oAuth2 class instance contains authentication fields</param>
	public FinishedGoodsReceiptWChangesManager(oAuth2 oAuth2Data) : base(oAuth2Data)
	{
	}
	#endregion
    /// <summary>
    /// Every route in this class is built from this prefix. As a public const, its value is
    /// compiled into callers, which keep the old value until they are rebuilt.
    /// </summary>
    public const string BASEURL = "FinishedGoodsReceiptWChanges";
    /// <summary>
    /// The describe route ends with a slash, like every other route here.
    /// </summary>
    public string Describe() { return baseDescription(BASEURL + "/describe/"); }
    #region GetInternal
	/// <summary>
    /// Serverdan FinishedGoodsReceiptWChanges tipinden data getirir.
    /// </summary>
    /// <param name="filter">Data Filtresi</param>
    /// <returns>
    /// (TSelectData)FinishedGoodsReceiptWChanges:  
    /// (List<RestMessage>)Messages:
    /// (List<RestMessage>)Warnings:
    /// </returns>		
	public TSelectData<Model.NetOpenX.FinishedGoodsReceiptWChanges> GetInternal(SelectFilter filter = null)
	{
		// A null filter is passed straight to the base call, which lists receipts without
		// filtering.
		return baseGetInternal<TSelectData<Model.NetOpenX.FinishedGoodsReceiptWChanges>>($"{BASEURL}/", filter);
	}
    
	/// <summary>
    /// Serverdan FinishedGoodsReceiptWChanges tipinden data getirir.
    /// </summary>
    /// <param name="filter">Data Filtresi</param>
    /// <returns>
    /// (TSelectData)FinishedGoodsReceiptWChanges:  
    /// (List<RestMessage>)Messages:
    /// (List<RestMessage>)Warnings:
    /// </returns>	
	public async Task<TSelectData<Model.NetOpenX.FinishedGoodsReceiptWChanges>> GetInternalAsync(SelectFilter filter = null) 
	{
		// Task.Run only moves the blocking call onto a thread-pool thread, which stays busy for
		// the whole request. Exceptions from the call surface when the task is awaited.
		return  await Task.Run(() =>{ 
			return GetInternal(filter); }); 
	}
	
	/// <summary>
    /// Serverdan FinishedGoodsReceiptWChanges tipinden id'si verilen data getirir. 
    /// </summary>
    /// <param name="id">Record Id</param>
    /// <returns>
    /// (TResult)FinishedGoodsReceiptWChanges:  
    /// (List<RestMessage>)Messages:
    /// (List<RestMessage>)Warnings:
    /// </returns>	
	public TResult<Model.NetOpenX.FinishedGoodsReceiptWChanges> GetInternalById(string id)
	{
		// id must not be null, because ToString on a null id throws before any request is sent. An
		// empty id yields the route "FinishedGoodsReceiptWChanges//".
		return baseGetInternal<TResult<Model.NetOpenX.FinishedGoodsReceiptWChanges>>($"{BASEURL}/" + id.ToString() + "/",null);

	}
	
	/// <summary>
    /// Serverdan FinishedGoodsReceiptWChanges tipinden id'si verilen data getirir. 
    /// </summary>
    /// <param name="id">Record Id</param>
    /// <returns>
    /// (TResult)FinishedGoodsReceiptWChanges:  
    /// (List<RestMessage>)Messages:
    /// (List<RestMessage>)Warnings:
    /// </returns>	
	public async Task<TResult<Model.NetOpenX.FinishedGoodsReceiptWChanges>> GetInternalByIdAsync(string id)
	{
		// This is the same thread-pool wrapper, so the null-id rule of GetInternalById applies
		// here too.
		return  await Task.Run(() =>{ 
			return GetInternalById(id); }); 
	}
	

	/// <summary>
	/// Üretim siparişi için mal kabul fişini save etmeye hazır olarak getirir.
	/// </summary>
    /// <param name="id">Record Id</param>
    /// <returns>
    /// (TResult)FinishedGoodsReceiptWChanges:  
    /// (List<RestMessage>)Messages:
    /// (List<RestMessage>)Warnings:
    /// </returns>
	public TResult<Model.NetOpenX.FinishedGoodsReceiptWChanges> GetFromProductionOrder(string id)
	{
		// Here id names the production order, not a receipt. The receipt that comes back is only
		// prepared for saving; call Save or ReceiptProduce to post it.
		return baseGetInternal<TResult<Model.NetOpenX.FinishedGoodsReceiptWChanges>>($"{BASEURL}/GetFromProductionOrder/" + id.ToString() + "/",null);
	}
	
	/// <summary>
	/// Üretim siparişi için mal kabul fişini save etmeye hazır olarak getirir.
	/// </summary>
    /// <param name="id">Record Id</param>
    /// <returns>
    /// (TResult)FinishedGoodsReceiptWChanges:  
    /// (List<RestMessage>)Messages:
    /// (List<RestMessage>)Warnings:
    /// </returns>
	public async Task<TResult<Model.NetOpenX.FinishedGoodsReceiptWChanges>> GetFromProductionOrderAsync(string id)
	{
		// This wraps GetFromProductionOrder on the thread pool, so a null id faults the returned
		// task.
		return  await Task.Run(() =>{ 
			return GetFromProductionOrder(id); }); 
	}
	
	/// <summary>
    /// Serverdan FinishedGoodsReceiptWChanges tipinden id'si verilen data'nın silinmesini sağlar. 
    /// </summary>
    /// <param name="id">Record Id</param>
    /// <returns>
    /// (TResult)string:  
    /// (List<RestMessage>)Messages:
    /// (List<RestMessage>)Warnings:
    /// </returns>
	public TResult<string> DeleteInternalById(string id)
	{
		// The result carries a string rather than a receipt, so the deleted record is not
		// returned.
		return baseDeleteInternal<TResult<string>>($"{BASEURL}/" + id.ToString() + "/");
	}	
	
	/// <summary>
    /// Serverdan FinishedGoodsReceiptWChanges tipinden id'si verilen data'nın silinmesini sağlar. 
    /// </summary>
    /// <param name="id">Record Id</param>
    /// <returns>
    /// (TResult)string:  
    /// (List<RestMessage>)Messages:
    /// (List<RestMessage>)Warnings:
    /// </returns>	
	public async Task<TResult<string>> DeleteInternalByIdAsync(string id)
	{
		// The delete runs on the thread pool, and its outcome is read from the awaited result.
		return  await Task.Run(() =>{ 
			return DeleteInternalById(id); }); 
	}

	/// <summary>
    /// Produce servisi sayesinde FinishedGoodsReceiptWChanges tipinden data serverdan postlanır. 
    /// RestMessage sınıfıyla döndürlen list veri içerisinde HasError / HasWarnings alanları 
    /// ile bilgilendirme olup olmadığı kontrol edilmelidir.
	/// </summary>
    /// <param name="restRecord">Struct definition for the FinishedGoodsReceiptWChanges</param>
    /// <returns>
    /// (TResult)FinishedGoodsReceiptWChanges:  
    /// (List<RestMessage>)Messages:
    /// (List<RestMessage>)Warnings:
    /// </returns>	
	public TResult<Model.NetOpenX.FinishedGoodsReceiptWChanges> ReceiptProduce(Model.NetOpenX.FinishedGoodsReceiptWChanges restRecord)
	{
		// The record type and the useTransaction flag are the same as in Save; only the endpoint
		// differs.
		return basePostInternal<Model.NetOpenX.FinishedGoodsReceiptWChanges,TResult<Model.NetOpenX.FinishedGoodsReceiptWChanges>>( restRecord, $"{BASEURL}/ReceiptProduce/", useTransaction : true);
	}
	
	/// <summary>
    /// Produce servisi sayesinde FinishedGoodsReceiptWChanges tipinden data serverdan postlanır. 
    /// RestMessage sınıfıyla döndürlen list veri içerisinde HasError / HasWarnings alanları 
    /// ile bilgilendirme olup olmadığı kontrol edilmelidir.
	/// </summary>
    /// <param name="restRecord">Struct definition for the FinishedGoodsReceiptWChanges</param>
    /// <returns>
    /// (TResult)FinishedGoodsReceiptWChanges:  
    /// (List<RestMessage>)Messages:
    /// (List<RestMessage>)Warnings:
    /// </returns>	
	public async Task<TResult<Model.NetOpenX.FinishedGoodsReceiptWChanges>> ReceiptProduceAsync(Model.NetOpenX.FinishedGoodsReceiptWChanges restRecord)
	{
		// This wraps ReceiptProduce without copying restRecord, so changes made to it before the
		// task runs are posted.
		return  await Task.Run(() =>{ 
			return ReceiptProduce(restRecord); }); 
	}
	
	/// <summary>
    /// Save servisi sayesinde FinishedGoodsReceiptWChanges tipinden data serverdan postlanır. 
    /// RestMessage sınıfıyla döndürlen list veri içerisinde HasError / HasWarnings alanları 
    /// ile bilgilendirme olup olmadığı kontrol edilmelidir.
	/// </summary>
    /// <param name="restRecord">Struct definition for the FinishedGoodsReceiptWChanges</param>
    /// <returns>
    /// (TResult)FinishedGoodsReceiptWChanges:  
    /// (List<RestMessage>)Messages:
    /// (List<RestMessage>)Warnings:
    /// </returns>	
	public TResult<Model.NetOpenX.FinishedGoodsReceiptWChanges> Save(Model.NetOpenX.FinishedGoodsReceiptWChanges restRecord)
	{
		// The record is posted as is. Check HasError and HasWarnings in the returned messages,
		// since a failed save can come back as a result rather than an exception.
		return basePostInternal<Model.NetOpenX.FinishedGoodsReceiptWChanges,TResult<Model.NetOpenX.FinishedGoodsReceiptWChanges>>( restRecord, $"{BASEURL}/Save/", useTransaction : true);
	}
	
	/// <summary>
    /// Save servisi sayesinde FinishedGoodsReceiptWChanges tipinden data serverdan postlanır. 
    /// RestMessage sınıfıyla döndürlen list veri içerisinde HasError / HasWarnings alanları 
    /// ile bilgilendirme olup olmadığı kontrol edilmelidir.
	/// </summary>
    /// <param name="restRecord">Struct definition for the FinishedGoodsReceiptWChanges</param>
    /// <returns>
    /// (TResult)FinishedGoodsReceiptWChanges:  
    /// (List<RestMessage>)Messages:
    /// (List<RestMessage>)Warnings:
    /// </returns>	
	public async Task<TResult<Model.NetOpenX.FinishedGoodsReceiptWChanges>> SaveAsync(Model.NetOpenX.FinishedGoodsReceiptWChanges restRecord)
	{
		// This wraps Save without copying restRecord, so changes made to it before the task runs
		// are posted.
		return  await Task.Run(() =>{ 
			return Save(restRecord); }); 
	}
	#endregion

}
}
#pragma warning restore 1591
