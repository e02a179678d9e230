using System;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
	/// <summary>
	/// Çek Senet Tipleri
	/// </summary>
	[Guid("39025C2A-79E8-4851-92A3-8A862696D0FE"), ComVisible(true)]
	public enum TCekSenType
	{
		/// <summary>
		/// Müşteri Çeki
		/// </summary>
		csMCEK,
		/// <summary>
		/// Müşteri Senedi
		/// </summary>
		csMSEN,
		/// <summary>
		/// Borç Çeki
		/// </summary>
		csBCEK,
		/// <summary>
		/// Borç Senedi
		/// </summary>
		csBSEN
	}

	/// <summary>
	/// Dekontlar Tipi
	/// </summary>
	[Guid("B928FD35-F7FC-4540-B566-6E68C59D5000"), ComVisible(true)]
	public enum TDekontTip
	{
		/// <summary>
		/// Cari Dekontu
		/// </summary>
		dekCari,
		/// <summary>
		/// Stok Dekontu
		/// </summary>
		dekStok,
		/// <summary>
		/// Muhasebe Dekontu
		/// </summary>
		dekMuhasebe,
		/// <summary>
		/// Banka Dekontu
		/// </summary>
		dekBanka
	}

	/// <summary>
	/// Veri Tabanı Tipi
	/// </summary>
	[Guid("FAFD95A7-4246-4D15-B94B-28CB22D89895"), ComVisible(true)]
	public enum TVTTipi
	{
		/// <summary>
		/// MS SQL Server
		/// </summary>
		vtMSSQL,
		/// <summary>
		/// Holds value 1 so that vtOracle stays 2 and vtAS400 stays 3. Removing it shifts both.
		/// </summary>
		vtReserved,
		/// <summary>
		/// Oracle Server
		/// </summary>
		vtOracle,
		/// <summary>
		/// IBM iSeries
		/// </summary>
		vtAS400
	}

	/// <summary>
	/// Implicit values are 0, 1 and 2. The enum is exposed to COM, so its order is part of the
	/// contract.
	/// </summary>
	[Guid("14B55527-67AD-44DF-98D0-754A775B91D0"), ComVisible(true)]
	public enum TBankaHavaleEftTip {tbCariHvl, tbBankaHvl, tbVirman}

    /// <summary>
    /// csCek is 0 and csSenet is 1.
    /// </summary>
    [Guid("63A8BA16-624C-4F1E-B898-012147137614"), ComVisible(true)]
	public enum TDekCSTip {csCek, csSenet}

    /// <summary>
    /// Values run 0 to 5 in declared order. New members go at the end so existing ones keep their
    /// numbers.
    /// </summary>
    [Guid("420D212E-858F-49A3-8A70-142492E71B4D"), ComVisible(true)]
	public enum TKasaIslem 
	{
		/// <summary>
		/// Cari Ödeme
		/// </summary>
		tkCariOdeme, 
		/// <summary>
		/// Fatura Kayıt
		/// </summary>
		tkFaturaKayit, 
		/// <summary>
		/// Muhtelif
		/// </summary>
		tkMuhtelif, 
		/// <summary>
		/// Kasa Transfer
		/// </summary>
		tkKasaTransfer, 
		/// <summary>
		/// Kasa İptal
		/// </summary>
		tkKasaIptal, 
		/// <summary>
		/// Banka Hareket
		/// </summary>
		tkBankaHareket
	}
}
