// Stand-in for the UniWebView web view: it draws and fetches nothing.
using System;
using System.Collections.Generic;

public class UniWebView
{
	public event Action<UniWebView, bool, string> OnLoadComplete;
	public event Func<UniWebView, bool> OnWebViewShouldClose;

	// The pages opened, the current one last
	List<string> history = new();

	public void SetShowSpinnerWhenLoading(bool show) { Console.WriteLine("web view: spinner " + show); }

	public void Load(string url)
	{
		history.Add(url);
		Open(url);
	}

	public bool CanGoBack() { return history.Count > 1; }

	public void GoBack()
	{
		history.RemoveAt(history.Count - 1);
		Open(history[history.Count - 1]);
	}

	public void Hide() { Console.WriteLine("web view: hidden"); }

	// The close button
	public void Close() { if (OnWebViewShouldClose(this)) Hide(); }

	// A page loads when its address is a well-formed absolute URL
	void Open(string url)
	{
		bool success = Uri.IsWellFormedUriString(url, UriKind.Absolute);
		Console.WriteLine("web view: " + url + (success ? "" : " failed"));
		OnLoadComplete(this, success, success ? null : "not a well-formed URL");
	}
}
