/*
 * Reads the ad flags once, on first use of any of its static fields, from a JSON object in
 * StreamingAssets whose values must all be strings; a number would fail the deserializing.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

/// <summary>
/// Ad placement flags, read once from StreamingAssets/AdSettings.json; only "1" shows an ad there.
/// </summary>
public class JsonParsing {

	public static string str_AMinterstitial_onselection, str_AMinterstitial_onloading, str_AMinterstitial_onsetting;
	public static string str_AMbanner_onpause, str_AMinterstitial_onfail, str_AMinterstitial_oncomplete;

	static JsonParsing ()
	{
		Dictionary<string, string> flags = JsonSerializer.Deserialize<Dictionary<string, string>> (File.ReadAllText (Path.Combine (Application.streamingAssetsPath, "AdSettings.json")));
		// A key missing from the file leaves its field null, since TryGetValue then gives the
		// default.
		flags.TryGetValue ("str_AMinterstitial_onselection", out str_AMinterstitial_onselection);
		flags.TryGetValue ("str_AMinterstitial_onloading", out str_AMinterstitial_onloading);
		flags.TryGetValue ("str_AMinterstitial_onsetting", out str_AMinterstitial_onsetting);
		flags.TryGetValue ("str_AMbanner_onpause", out str_AMbanner_onpause);
		flags.TryGetValue ("str_AMinterstitial_onfail", out str_AMinterstitial_onfail);
		flags.TryGetValue ("str_AMinterstitial_oncomplete", out str_AMinterstitial_oncomplete);
	}
}
