using UnityEngine;
using System.Collections.Generic;
namespace Soomla.Store.Game
{
	/// <summary>
	/// This class defines our game's economy, which contains one
	/// virtual currency, three currency packs, a lifetime good and single use goods
	/// </summary>
	public class GameStoreAssets : IStoreAssets
	{
		/** Static Final Members **/
		
		
		public const string MAIN_CURRENCY_ITEM_ID = "currency_main";
		/// <summary>
		/// Every pack and coin-priced good refers to this currency by MAIN_CURRENCY_ITEM_ID, so
		/// changing the id string here without changing the constant breaks every link to it.
		/// </summary>
		public static VirtualCurrency MAIN_CURRENCY = new VirtualCurrency(
			"Moeda",																// name
			"",																		// description
			MAIN_CURRENCY_ITEM_ID													// id
			);
		
		/// <summary>
		/// Currency packs are sold through the platform store. The id passed to PurchaseWithMarket
		/// must match a product set up in that store.
		/// </summary>
		public static VirtualCurrencyPack PACK_A = new VirtualCurrencyPack(
			"Pack A",																// name
			"",																// description
			"pack_a", 																// id
			10000,																		// currency amount
			MAIN_CURRENCY_ITEM_ID,													// currency Item ID
			new PurchaseWithMarket("pack_a", 1.99)									// purchase type
			);
		
		/// <summary>
		/// 50000 coins for 4.99 gives more coins per unit of price than PACK_A, which gives 10000
		/// for 1.99.
		/// </summary>
		public static VirtualCurrencyPack PACK_B = new VirtualCurrencyPack(
			"Pack B",																// name
			"",																// description
			"pack_b", 																// id
			50000,																		// currency amount
			MAIN_CURRENCY_ITEM_ID,													// currency Item ID
			new PurchaseWithMarket("pack_b", 4.99)									// purchase type
			);
		
		/// <summary>
		/// 150000 coins for 9.99 is the largest pack. Packs are listed in GetCurrencyPacks in A, B,
		/// C order.
		/// </summary>
		public static VirtualCurrencyPack PACK_C = new VirtualCurrencyPack(
			"Pack C",																// name
			"",																// description
			"pack_c", 																// id
			150000,																		// currency amount
			MAIN_CURRENCY_ITEM_ID,													// currency Item ID
			new PurchaseWithMarket("pack_c", 9.99)									// purchase type
			);
		
		/** Categories **/
		
		public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory(
			"Geral", new List<string>(new string[] { "no_ads", "dayoff_a", "dayoff_b", "dayoff_c", "dayoff_d", "dayoff_e", "dayoff_f", "dayoff_g", "dayoff_h", "dayoff_i", "dayoff_j", "dayoff_k", "physio", 
													"product_a", "product_b", "product_c", "product_d", "product_e", "product_f", "product_g", "product_h"})
			); 
		/// <summary>
		/// These id constants repeat the string literals used in the item definitions and in
		/// GENERAL_CATEGORY. All three places must be changed together, or lookups by constant will
		/// not find the item.
		/// </summary>
		public const string NO_ADS_LIFETIME_PRODUCT_ID = "no_ads";

		public const string PACK_A_ID = "pack_a";
		public const string PACK_B_ID = "pack_b";
		public const string PACK_C_ID = "pack_c";
		public const string DAYOFF_A_ID = "dayoff_a";
		public const string DAYOFF_B_ID = "dayoff_b";
		public const string DAYOFF_C_ID = "dayoff_c";
		public const string DAYOFF_D_ID = "dayoff_d";
		public const string DAYOFF_E_ID = "dayoff_e";
		public const string DAYOFF_F_ID = "dayoff_f";
		public const string DAYOFF_G_ID = "dayoff_g";
		public const string DAYOFF_H_ID = "dayoff_h";
		public const string DAYOFF_I_ID = "dayoff_i";
		public const string DAYOFF_J_ID = "dayoff_j";
		public const string DAYOFF_K_ID = "dayoff_k";

		public const string PRODUCT_A_ID = "product_a";
		public const string PRODUCT_B_ID = "product_b";
		public const string PRODUCT_C_ID = "product_c";
		public const string PRODUCT_D_ID = "product_d";
		public const string PRODUCT_E_ID = "product_e";
		public const string PRODUCT_F_ID = "product_f";
		public const string PRODUCT_G_ID = "product_g";
		public const string PRODUCT_H_ID = "product_h";

		public const string PHYSIO_ID = "physio";

		/// <summary>
		/// As a lifetime good, this is bought once with real money and stays owned. It is the only
		/// good here that is sold through the platform store instead of for coins.
		/// </summary>
		public static VirtualGood NO_ADS_LTVG = new LifetimeVG(
			"No Ads",														// name
			"No More Ads!",													// description
			"no_ads", 														// id
			new PurchaseWithMarket("no_ads", 1.99)							// purchase type
			);

		/// <summary>
		/// Every day-off shares the same name and description and differs only by id and coin
		/// price. Code that shows them to the player has to tell them apart by id.
		/// </summary>
		public static VirtualGood DAYOFF_A = new SingleUseVG(
			"Day Off",										// name
			"Enjoy your dayoff",									// description
			"dayoff_a", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, 1499)						// purchase type
			);

		public static VirtualGood DAYOFF_B = new SingleUseVG(
			"Day Off",										// name
			"Enjoy your dayoff",									// description
			"dayoff_b", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, 899)						// purchase type
			);

		public static VirtualGood DAYOFF_C = new SingleUseVG(
			"Day Off",										// name
			"Enjoy your dayoff",									// description
			"dayoff_c", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, 789)						// purchase type
			);

		public static VirtualGood DAYOFF_D = new SingleUseVG(
			"Day Off",										// name
			"Enjoy your dayoff",									// description
			"dayoff_d", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, 1699)						// purchase type
			);

		public static VirtualGood DAYOFF_E = new SingleUseVG(
			"Day Off",										// name
			"Enjoy your dayoff",									// description
			"dayoff_e", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, 499)						// purchase type
			);

		public static VirtualGood DAYOFF_F = new SingleUseVG(
			"Day Off",										// name
			"Enjoy your dayoff",									// description
			"dayoff_f", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, 549)						// purchase type
			);

		public static VirtualGood DAYOFF_G = new SingleUseVG(
			"Day Off",										// name
			"Enjoy your dayoff",									// description
			"dayoff_g", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, 299)						// purchase type
			);

		public static VirtualGood DAYOFF_H = new SingleUseVG(
			"Day Off",										// name
			"Enjoy your dayoff",									// description
			"dayoff_h", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, 349)						// purchase type
			);

		public static VirtualGood DAYOFF_I = new SingleUseVG(
			"Day Off",										// name
			"Enjoy your dayoff",									// description
			"dayoff_i", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, 329)						// purchase type
			);

		public static VirtualGood DAYOFF_J = new SingleUseVG(
			"Day Off",										// name
			"Enjoy your dayoff",									// description
			"dayoff_j", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, 629)						// purchase type
			);

		/// <summary>
		/// This day-off has a coin price of 0.
		/// </summary>
		public static VirtualGood DAYOFF_K = new SingleUseVG(
			"Day Off",										// name
			"Enjoy your dayoff",									// description
			"dayoff_k", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, 0)						// purchase type
			);

		/// <summary>
		/// As a single-use good, this can be bought repeatedly and each purchase adds to a balance
		/// that is used up one at a time.
		/// </summary>
		public static VirtualGood PHYSIO = new SingleUseVG(
			"Physioterapy",										// name
			"Reduce your fadiga",									// description
			"physio", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, 1000)						// purchase type
			);

		/// <summary>
		/// PRODUCT_A through PRODUCT_H all carry the same coin amount of -3636.
		/// </summary>
		public static VirtualGood PRODUCT_A = new SingleUseVG(
			"Energy Drink",										// name
			"Feeling Tired? \n \n Buy the ENERGY DRINK to recover your energy bar completely!",									// description
			"product_a", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, -3636)						// purchase type
			);
		public static VirtualGood PRODUCT_B = new SingleUseVG(
			"Anti-Fatigue",										// name
			"Fatigue High Level? \n \n Buy the ANTI-FADIGA to recover your fatigue bar completely!",									// description
			"product_b", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, -3636)						// purchase type
			);

		public static VirtualGood PRODUCT_C = new SingleUseVG(
			"Speed Increase",										// name
			"Buy to increase your Speed skill permanently in ONE Level",									// description
			"product_c", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, -3636)						// purchase type
			);

		public static VirtualGood PRODUCT_D = new SingleUseVG(
			"Stamina Increase",										// name
			"Buy to increase your Stamina skill permanently in ONE Level",									// description
			"product_d", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, -3636)						// purchase type
			);

		public static VirtualGood PRODUCT_E = new SingleUseVG(
			"Shoot Increase",										// name
			"Buy to increase your Shoot skill permanently in ONE Level",									// description
			"product_e", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, -3636)						// purchase type
			);

		public static VirtualGood PRODUCT_F = new SingleUseVG(
			"Defense Increase",										// name
			"Buy to increase your Defense skill permanently in ONE Level",									// description
			"product_f", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, -3636)						// purchase type
			);

		public static VirtualGood PRODUCT_G = new SingleUseVG(
			"Control Increase",										// name
			"Buy to increase your Control skill permanently in ONE Level",									// description
			"product_g", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, -3636)						// purchase type
			);

		public static VirtualGood PRODUCT_H = new SingleUseVG(
			"Pass Increase",										// name
			"Buy to increase your Pass skill permanently in ONE Level",									// description
			"product_h", 										// id
			new PurchaseWithVirtualItem(MAIN_CURRENCY_ITEM_ID, -3636)						// purchase type
			);
		
		

		/** IStoreAssets **/
		
		public int GetVersion()
		{
			// Soomla compares this number with the one it stored before to decide whether to
			// reload the asset metadata. It must be raised whenever items, prices or ids change,
			// or installed copies may keep the old catalog.
			return 0;
		}
		
		public VirtualCurrency[] GetCurrencies()
		{
			// Only one currency is registered, so every coin price and pack points at
			// MAIN_CURRENCY.
			return new VirtualCurrency[]{MAIN_CURRENCY};
		}
		
		public VirtualGood[] GetGoods()
		{
			// Every good that has an id in GENERAL_CATEGORY must also appear here, or the category
			// refers to an item the store does not know.
			return new VirtualGood[] { NO_ADS_LTVG, DAYOFF_A, DAYOFF_B, DAYOFF_C, DAYOFF_D, DAYOFF_E, DAYOFF_F, DAYOFF_G, DAYOFF_H, DAYOFF_I, DAYOFF_J, DAYOFF_K, PHYSIO,
									   PRODUCT_A, PRODUCT_B, PRODUCT_C, PRODUCT_D, PRODUCT_E, PRODUCT_F, PRODUCT_G, PRODUCT_H};
		}
		
		public VirtualCurrencyPack[] GetCurrencyPacks()
		{
			// Only these three packs are registered. A pack missing from this list cannot
			// be bought even if its market product exists.
			return new VirtualCurrencyPack[] { PACK_A, PACK_B, PACK_C };
		}
		
		public VirtualCategory[] GetCategories()
		{
			return new VirtualCategory[]{GENERAL_CATEGORY};
		}
	}
}
