/*
 * Copies four of the arguments passed to Buy into the static AlipayConfig fields, where any code
 * reading AlipayConfig later picks them up; Init has an empty body.
 */
using UnityEngine;
using System.Security.Cryptography.X509Certificates;

using System.Security;
using System.Security.Cryptography;
using System.Net.Security;

using com.alipay.demo.trade.config;
using com.alipay.demo.trade;
using Newtonsoft.Json;

public static class Alipay {
	
	public static void Init() {
	}

	public static void Buy( string s_appid, string s_seller, string s_Key, string s_notify_url, string s_out_trade_no, string s_Title, string s_body, string s_total_fee) {
		AlipayConfig.appid = s_appid;
		AlipayConfig.seller_id = s_seller;
		AlipayConfig.private_key_pem = s_Key;
		AlipayConfig.notify_url = s_notify_url;
	}
	
}
