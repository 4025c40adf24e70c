/*
 * Connects the game to Google Play in-app billing for five candy packs. Init fills the static
 * product id list, then initialises the plugin and hooks its events. When billing is reported as
 * supported, an inventory query fills the prices. A successful purchase is reported to get_Candy
 * by list index and then consumed.
 */
using UnityEngine;

using System;   // Action<T>
using System.Collections.Generic;   // List<T>

public class Iap : MyBehaviour
{	
	public static UI__Menu__Get_Candy get_Candy;

	#region  __Iap__

	public static _Product	_product	= new _Product();
	public  class _Product
	{
		public string[]		id;
		public  readonly int	number = 5;
		public  _Id		_id	= new _Id();
		public class _Id
		{
			public string _1	= "com.solnofen.bokuboku.iap.candy1";
			public string _2	= "com.solnofen.bokuboku.iap.candy2";
			public string _3	= "com.solnofen.bokuboku.iap.candy3";
			public string _4	= "com.solnofen.bokuboku.iap.candy4";
			public string _5	= "com.solnofen.bokuboku.iap.candy5";

		}
		public string[]	prices	=	new string[5];
	}
	#endregion


	public void	Init()
	{	Init__Product_Id();
		Init__Android();
	}


	private	void	Init__Product_Id()
	{
	// Index 0 holds _1 through index 4 holds _5; purchases, prices and the purchase callback all
	// rely on this order.
	_product.id	=	new string[_product.number];
	int has = 0;
	_product.id[has]	=	_product._id._1;	has ++;
	_product.id[has]	=	_product._id._2;	has ++;
	_product.id[has]	=	_product._id._3;	has ++;
	_product.id[has]	=	_product._id._4;	has ++;
	_product.id[has]	=	_product._id._5;
	_product.prices	=	new string[_product.number];
	}



	public static void	Purchase_Product(int Product_Id)
	{
	// Product_Id is a list index from 0 to 4, not a store id; any other value throws before the
	// plugin is called.
	string product_Id	=	_product.id[Product_Id];

		GoogleIAB.purchaseProduct( product_Id );
	}


	private	static void	Init__Android()
	{
	string	publicKey   = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
	GoogleIAB.init( publicKey );
	// These are static events, so each extra call to Init adds the handlers again and they then
	// run once per subscription.
	GoogleIABManager.billingSupportedEvent			+=	billingSupportedEvent;
	GoogleIABManager.billingNotSupportedEvent		+=	billingNotSupportedEvent;
	GoogleIABManager.queryInventorySucceededEvent		+=	queryInventorySucceededEvent;
	GoogleIABManager.queryInventoryFailedEvent		+=	queryInventoryFailedEvent;
	GoogleIABManager.purchaseCompleteAwaitingVerificationEvent	+=	purchaseCompleteAwaitingVerificationEvent;
	GoogleIABManager.purchaseSucceededEvent			+=	purchaseSucceededEvent;
	GoogleIABManager.purchaseFailedEvent			+=	purchaseFailedEvent;
	GoogleIABManager.consumePurchaseSucceededEvent		+=	consumePurchaseSucceededEvent;
	GoogleIABManager.consumePurchaseFailedEvent		+=	consumePurchaseFailedEvent;
	GoogleIAB.consumeProducts( _product.id );
	}
	private static	void	billingSupportedEvent()
	{	GoogleIAB.queryInventory( _product.id );
	}
	private static	void	billingNotSupportedEvent( string error )
	{
	}
	private static	void	queryInventorySucceededEvent( List< GooglePurchase > purchases, List< GoogleSkuInfo > skus )
	{
			foreach( GoogleSkuInfo sku in skus )
			{
				// SKUs not in the list are skipped, and products the store did not return keep a
				// null price.
				for( int i = 0; i < _product.id.Length; i ++ )
				{	if( sku.productId	== _product.id[ i ] )
					{	_product.prices[ i ]	= sku.price;
						break;
					}
				}
			}
	}
	private static	void	queryInventoryFailedEvent( string error )
	{
	}
	private static	void	purchaseCompleteAwaitingVerificationEvent( string purchaseData, string signature )
	{
	}
	private static	void	purchaseSucceededEvent( GooglePurchase purchase )
	{
		// For example, a purchase of the candy3 id matches i = 2; get_Candy must already be
		// assigned by then.
		for( int i = 0; i < _product.id.Length; i ++ )
		{	if( purchase.productId	== _product.id[ i ] )
			{	get_Candy.Purchase_Complete( i );
				break;
			}
		}
	// Consuming runs even when no index matched, and frees the product so the same pack can be
	// bought again.
	GoogleIAB.consumeProduct( purchase.productId );
	}
	private static	void	purchaseFailedEvent( string error, int response )
	{
	}
	private static	void	consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
	}
	private static	void	consumePurchaseFailedEvent( string error )
	{
	}
}
