/*
 * Runs in-app purchases through Unity IAP with a lobby server in the loop, from one persistent
 * component created by PurchaserStart. A purchase starts by asking the server for a payload; the
 * payload reply starts the store purchase, ProcessPurchase sends the receipt to the server and
 * leaves the transaction pending, and the server's reply starts a once-per-second check that ends
 * when the server reports the purchase applied. Only then is the pending purchase confirmed with
 * the store, the jewel count updated and the caller's callback run. The product in flight is kept
 * in the static product field, which these steps share.
 */
using FreeNet;
using FreeNetUnity;
using ProtoBufLobby_InAppPurchase;
using ProtoHeaderPackage;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;

public class Purchaser : MonoBehaviour, IStoreListener
{
	public static string kProductIDJewel80 = "sl.jewel80";

	public static string kProductIDJewel500 = "sl.jewel500";

	public static string kProductIDJewel1200 = "sl.jewel1200";

	public static string kProductIDJewel2500 = "sl.jewel2500";

	public static string kProductIDJewel6500 = "sl.jewel6500";

	public static string kProductIDJewel14000 = "sl.jewel14000";

	public static string kProductIDJobPack0103 = "sl.jobpackage0103";

	public static string kProductIDJobPack0204 = "sl.jobpackage0204";

	public static string kProductIDJobPack0607 = "sl.jobpackage0607";

	public static string kProductIDJobPack0508 = "sl.jobpackage0508";

	public static string kProductIDBeginnerPack = "sl.beginnerpack";

	public static string kProductIDFixedCharge = "sl.fixedcharge";

	/// <summary>
	/// The single instance set by PurchaserStart; BuyProduct does nothing while it is null.
	/// </summary>
	public static Purchaser purchaser;

	/// <summary>
	/// Static, so a later Purchaser instance sees a store that was already initialised; both fields
	/// are set together in OnInitialized.
	/// </summary>
	private static IStoreController m_StoreController;

	private static IExtensionProvider m_StoreExtensionProvider;

	/// <summary>
	/// The server's sequence number for the receipt being checked; -1 means no check is running,
	/// and the polling loop ends when the value drops below zero.
	/// </summary>
	private int receiptSeq = -1;

	private Coroutine coroutineReceiptCheck;

	public static Product product;

	private string productID;

	/// <summary>
	/// The callback for the current purchase, given the server's product_type on success and
	/// cleared afterwards.
	/// </summary>
	private Action<int> iapResult;

	public static Purchaser PurchaserStart()
	{
		if (Purchaser.purchaser == null)
		{
			GameObject gameObject = new GameObject("Purchaser");
			UnityEngine.Object.DontDestroyOnLoad(gameObject);
			Purchaser.purchaser = gameObject.AddComponent<Purchaser>();
		}
		return Purchaser.purchaser;
	}

	public static void BuyProduct(string productID, Action<int> iapResult)
	{
		if (Purchaser.purchaser == null)
		{
			return;
		}
		// Only one callback is held, so a second BuyProduct before the first finishes replaces it.
		Purchaser.purchaser.iapResult = iapResult;
		Purchaser.purchaser.BuyProductID(productID);
	}

	private void Start()
	{
		// Store setup and the message subscription happen only while no controller exists yet, so
		// both are skipped if the store was already initialised.
		if (Purchaser.m_StoreController == null)
		{
			this.InitializePurchasing();
			CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message += new CFreeNetUnityService.MessageHandler(this.on_message);
		}
	}

	public void InitializePurchasing()
	{
		if (this.IsInitialized())
		{
			return;
		}
		// Each product is registered under its shared ID plus a separate Google Play ID; jewel
		// packs and the fixed charge are consumable, while job packs and the beginner pack are
		// non-consumable.
		ConfigurationBuilder configurationBuilder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance(), new IPurchasingModule[0]);
		configurationBuilder.AddProduct(Purchaser.kProductIDJewel80, ProductType.Consumable, new IDs
		{
			{
				"sl.jewel80.google",
				new string[]
				{
					"GooglePlay"
				}
			}
		});
		configurationBuilder.AddProduct(Purchaser.kProductIDJewel500, ProductType.Consumable, new IDs
		{
			{
				"sl.jewel500.google",
				new string[]
				{
					"GooglePlay"
				}
			}
		});
		configurationBuilder.AddProduct(Purchaser.kProductIDJewel1200, ProductType.Consumable, new IDs
		{
			{
				"sl.jewel1200.google",
				new string[]
				{
					"GooglePlay"
				}
			}
		});
		configurationBuilder.AddProduct(Purchaser.kProductIDJewel2500, ProductType.Consumable, new IDs
		{
			{
				"sl.jewel2500.google",
				new string[]
				{
					"GooglePlay"
				}
			}
		});
		configurationBuilder.AddProduct(Purchaser.kProductIDJewel6500, ProductType.Consumable, new IDs
		{
			{
				"sl.jewel6500.google",
				new string[]
				{
					"GooglePlay"
				}
			}
		});
		configurationBuilder.AddProduct(Purchaser.kProductIDJewel14000, ProductType.Consumable, new IDs
		{
			{
				"sl.jewel14000.google",
				new string[]
				{
					"GooglePlay"
				}
			}
		});
		configurationBuilder.AddProduct(Purchaser.kProductIDJobPack0103, ProductType.NonConsumable, new IDs
		{
			{
				"sl.jobpackage0103.google",
				new string[]
				{
					"GooglePlay"
				}
			}
		});
		configurationBuilder.AddProduct(Purchaser.kProductIDJobPack0204, ProductType.NonConsumable, new IDs
		{
			{
				"sl.jobpackage0204.google",
				new string[]
				{
					"GooglePlay"
				}
			}
		});
		configurationBuilder.AddProduct(Purchaser.kProductIDJobPack0607, ProductType.NonConsumable, new IDs
		{
			{
				"sl.jobpackage0607.google",
				new string[]
				{
					"GooglePlay"
				}
			}
		});
		configurationBuilder.AddProduct(Purchaser.kProductIDJobPack0508, ProductType.NonConsumable, new IDs
		{
			{
				"sl.jobpackage0508.google",
				new string[]
				{
					"GooglePlay"
				}
			}
		});
		configurationBuilder.AddProduct(Purchaser.kProductIDBeginnerPack, ProductType.NonConsumable, new IDs
		{
			{
				"sl.beginnerpack.google",
				new string[]
				{
					"GooglePlay"
				}
			}
		});
		configurationBuilder.AddProduct(Purchaser.kProductIDFixedCharge, ProductType.Consumable, new IDs
		{
			{
				"sl.fixedcharge.google",
				new string[]
				{
					"GooglePlay"
				}
			}
		});
		// Initialisation finishes asynchronously through OnInitialized or OnInitializeFailed;
		// until then IsInitialized is false and purchase attempts do nothing.
		UnityPurchasing.Initialize(this, configurationBuilder);
	}

	private bool IsInitialized()
	{
		return Purchaser.m_StoreController != null && Purchaser.m_StoreExtensionProvider != null;
	}

	public Product[] GetProducts()
	{
		if (this.IsInitialized())
		{
			Product[] all = Purchaser.m_StoreController.products.all;
			return all;
		}
		return null;
	}

	private void BuyProductID(string productId)
	{
		// The product ID is stored here because the store purchase only starts once the server's
		// payload reply reaches on_protobuf_message.
		this.productID = productId;
		ProtoLobby_InAppPurchase protoLobby_InAppPurchase = new ProtoLobby_InAppPurchase();
		// The reply comes back under the same packet index, 1537, and is matched in the switch in
		// on_protobuf_message.
		protoLobby_InAppPurchase.packet_index = 1537;
		protoLobby_InAppPurchase.proto_generate_payload_req = new ProtoLobby_InAppPurchase.ProtoGeneratePayload_Req();
		protoLobby_InAppPurchase.proto_generate_payload_req.req = 1;
		CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_InAppPurchase, protoLobby_InAppPurchase);
		SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
	}

	private void BuyProductID(string productId, string payload)
	{
		if (this.IsInitialized())
		{
			// The loading indicator shown here is hidden by OnPurchaseFailed or by the receipt
			// handling in on_protobuf_message.
			LoadingProgress.Show(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "purchase_10001"));
			Product product = Purchaser.m_StoreController.products.WithID(productId);
			// An unknown or unavailable product starts no purchase.
			if (product != null && product.availableToPurchase)
			{
				Purchaser.m_StoreController.InitiatePurchase(product, payload);
			}
		}
	}

	public void RestorePurchases()
	{
		if (!this.IsInitialized())
		{
			return;
		}
		// Restoring is only done on iPhone and macOS players, and the restore result is ignored.
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer)
		{
			IAppleExtensions extension = Purchaser.m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
			extension.RestoreTransactions(delegate(bool result)
			{
			});
		}
	}

	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		Purchaser.m_StoreController = controller;
		Purchaser.m_StoreExtensionProvider = extensions;
	}

	public void OnInitializeFailed(InitializationFailureReason error)
	{
	}

	public static void ReceiptSend()
	{
		ProtoLobby_InAppPurchase protoLobby_InAppPurchase = new ProtoLobby_InAppPurchase();
		protoLobby_InAppPurchase.packet_index = 513;
		protoLobby_InAppPurchase.proto_receipt_info_req = new ProtoLobby_InAppPurchase.ProtoReceiptInfo_Req();
		protoLobby_InAppPurchase.proto_receipt_info_req.ver = 1;
		protoLobby_InAppPurchase.proto_receipt_info_req.store = 1;
		// Reads the static product set by ProcessPurchase, so this must run after the store has
		// delivered a purchase.
		protoLobby_InAppPurchase.proto_receipt_info_req.product_id = Purchaser.product.definition.storeSpecificId;
		protoLobby_InAppPurchase.proto_receipt_info_req.receipt = Purchaser.product.receipt;
		protoLobby_InAppPurchase.proto_receipt_info_req.transaction_id = string.Empty;
		protoLobby_InAppPurchase.proto_receipt_info_req.currency_code = Purchaser.product.metadata.isoCurrencyCode;
		// The store's decimal localized price is narrowed to float for the message.
		protoLobby_InAppPurchase.proto_receipt_info_req.localized_price = Convert.ToSingle(Purchaser.product.metadata.localizedPrice);
		CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_InAppPurchase, protoLobby_InAppPurchase);
		SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
	}

	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{
		Purchaser.product = args.purchasedProduct;
		Purchaser.ReceiptSend();
		// Pending keeps the store transaction unconfirmed until the server check succeeds and
		// ConfirmPendingPurchase is called.
		return PurchaseProcessingResult.Pending;
	}

	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		LoadingProgress.Hide();
	}

	private IEnumerator CoroutineCheckReceipt()
	{
		// Waits one second before each check, and keeps asking until a successful check reply sets
		// receiptSeq to -1.
		while (this.receiptSeq >= 0)
		{
			yield return new WaitForSeconds(1f);
			ProtoLobby_InAppPurchase protoLobby_InAppPurchase = new ProtoLobby_InAppPurchase();
			protoLobby_InAppPurchase.packet_index = 1025;
			protoLobby_InAppPurchase.proto_receipt_check_req = new ProtoLobby_InAppPurchase.ProtoReceiptCheck_Req();
			protoLobby_InAppPurchase.proto_receipt_check_req.receipt_seq = this.receiptSeq;
			CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_InAppPurchase, protoLobby_InAppPurchase);
			SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
		}
	}

	private void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
	{
		// Every lobby-server message passes through here; only messages that decode as in-app
		// purchase packets are handled below.
		ProtocolUtility.HeaderProcess(msg, new ProtocolUtility.ProtoBufHandler(this.on_protobuf_message));
	}

	private void on_protobuf_message(ProtoHeader protoHeader)
	{
		bool flag = false;
		ProtoLobby_InAppPurchase protoLobby_InAppPurchase = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_InAppPurchase>(protoHeader, EnumPacketGroup.ePacket_Group_Lobby_InAppPurchase, out flag);
		if (flag)
		{
			switch (protoLobby_InAppPurchase.packet_index)
			{
			// Receipt reply: result 1, or result -2 with code -9004, starts polling with the
			// returned sequence; any other reply hides the loading indicator and shows an error
			// with the code or result.
			case 513:
				switch (protoLobby_InAppPurchase.proto_receipt_info_res.result.result)
				{
				case 1:
					this.receiptSeq = protoLobby_InAppPurchase.proto_receipt_info_res.receipt_seq;
					this.coroutineReceiptCheck = base.StartCoroutine(this.CoroutineCheckReceipt());
					break;
				case -2:
					if (protoLobby_InAppPurchase.proto_receipt_info_res.result.code == -9004)
					{
						this.receiptSeq = protoLobby_InAppPurchase.proto_receipt_info_res.receipt_seq;
						this.coroutineReceiptCheck = base.StartCoroutine(this.CoroutineCheckReceipt());
					}
					else
					{
						LoadingProgress.Hide();
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}(DB:{1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "purchase_10002"), protoLobby_InAppPurchase.proto_receipt_info_res.result.code));
					}
					break;
				default:
					LoadingProgress.Hide();
					PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "purchase_10002"), protoLobby_InAppPurchase.proto_receipt_info_res.result.result));
					break;
				}
				break;
			case 1025:
				// Check replies that do not meet both conditions are ignored, so the polling
				// coroutine keeps running.
				if (protoLobby_InAppPurchase.proto_receipt_check_res.result.result == 1 && protoLobby_InAppPurchase.proto_receipt_check_res.result_code > 0)
				{
					this.receiptSeq = -1;
					if (this.coroutineReceiptCheck != null)
					{
						base.StopCoroutine(this.coroutineReceiptCheck);
						this.coroutineReceiptCheck = null;
					}
					// Confirming here completes the transaction that ProcessPurchase left pending.
					Purchaser.m_StoreController.ConfirmPendingPurchase(Purchaser.product);
					LoadingProgress.Hide();
					// The listed product_type values get the purchase_10003 message; all others
					// get purchase_10004.
					if (protoLobby_InAppPurchase.proto_receipt_check_res.product_type == 201 || protoLobby_InAppPurchase.proto_receipt_check_res.product_type == 301 || protoLobby_InAppPurchase.proto_receipt_check_res.product_type == 1101 || protoLobby_InAppPurchase.proto_receipt_check_res.product_type == 1102 || protoLobby_InAppPurchase.proto_receipt_check_res.product_type == 1103 || protoLobby_InAppPurchase.proto_receipt_check_res.product_type == 1104)
					{
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "purchase_10003"));
					}
					else
					{
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "purchase_10004"));
					}
					Purchaser.product = null;
					StaticVariable.jewelCount = protoLobby_InAppPurchase.proto_receipt_check_res.user_jewel_count;
					if (SingletonMonoBehaviour<LobbyManager>.Instance.updateJewelCount != null)
					{
						SingletonMonoBehaviour<LobbyManager>.Instance.updateJewelCount(protoLobby_InAppPurchase.proto_receipt_check_res.user_jewel_count);
					}
					if (Purchaser.purchaser.iapResult != null)
					{
						Purchaser.purchaser.iapResult(protoLobby_InAppPurchase.proto_receipt_check_res.product_type);
					}
					// Cleared after one use, so a later purchase cannot call a stale callback.
					Purchaser.purchaser.iapResult = null;
				}
				break;
			// Payload reply: on success the store purchase starts with the server's payload;
			// otherwise nothing happens and the purchase does not go ahead.
			case 1537:
				if (protoLobby_InAppPurchase.proto_generate_payload_res.result.result == 1)
				{
					this.BuyProductID(this.productID, protoLobby_InAppPurchase.proto_generate_payload_res.payload);
				}
				break;
			}
		}
	}
}
