// Stands in for UnityEngine.WWW and WWWForm: a real HTTP request (GET, or POST of a form or bytes) run on a
// background task; http(s) and file:// URLs. Yielding a WWW from a coroutine waits until isDone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient _Client = new HttpClient();

		readonly string _Url;
		readonly CancellationTokenSource _Cancel = new CancellationTokenSource();
		volatile bool _Done;
		float _Progress;
		byte[] _Bytes = new byte[0];
		string _Error;
		Dictionary<string, string> _ResponseHeaders = new Dictionary<string, string>();
		AssetBundle _Bundle;

		public WWW(string url) : this(url, null, null) { }

		public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }

		public WWW(string url, byte[] postData) : this(url, postData, null) { }

		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			_Url = url;
			Task.Run(() => Run(postData, headers));
		}

		async Task Run(byte[] postData, Dictionary<string, string> headers)
		{
			try
			{
				Uri uri = new Uri(_Url);
				if (uri.IsFile)
				{
					_Bytes = await File.ReadAllBytesAsync(uri.LocalPath, _Cancel.Token);
					return;
				}
				HttpRequestMessage req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, uri);
				if (postData != null) req.Content = new ByteArrayContent(postData);
				if (headers != null)
				{
					foreach (KeyValuePair<string, string> h in headers)
						if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
							req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
				}
				if (req.Content != null && req.Content.Headers.ContentType == null)
					req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
				using (HttpResponseMessage res = await _Client.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, _Cancel.Token))
				{
					Dictionary<string, string> rh = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
					rh["STATUS"] = "HTTP/" + res.Version + " " + (int)res.StatusCode + " " + res.ReasonPhrase;
					foreach (var h in res.Headers) rh[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
					foreach (var h in res.Content.Headers) rh[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
					_ResponseHeaders = rh;
					long total = res.Content.Headers.ContentLength ?? -1;
					MemoryStream buf = new MemoryStream();
					using (Stream s = await res.Content.ReadAsStreamAsync(_Cancel.Token))
					{
						byte[] chunk = new byte[16384];
						int n;
						while ((n = await s.ReadAsync(chunk, 0, chunk.Length, _Cancel.Token)) > 0)
						{
							buf.Write(chunk, 0, n);
							if (total > 0) _Progress = Math.Min(1f, (float)buf.Length / total);
						}
					}
					_Bytes = buf.ToArray();
					if (!res.IsSuccessStatusCode) _Error = (int)res.StatusCode + " " + res.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				_Error = e is OperationCanceledException ? "aborted" : e.Message;
			}
			finally
			{
				_Progress = 1f;
				_Done = true;
			}
		}

		public override bool keepWaiting { get { return !_Done; } }

		public bool isDone { get { return _Done; } }

		public float progress { get { return _Done ? 1f : _Progress; } }

		public string error { get { return _Done ? _Error : null; } }

		public byte[] bytes { get { return _Done ? _Bytes : new byte[0]; } }

		public string text
		{
			get
			{
				if (!_Done) return "";
				int skip = _Bytes.Length >= 3 && _Bytes[0] == 0xEF && _Bytes[1] == 0xBB && _Bytes[2] == 0xBF ? 3 : 0;
				// The bytes are always decoded as UTF-8, whatever charset the response's
				// Content-Type names, whereas Unity picks the decoder from that charset and falls
				// back to UTF-8 only when there is none.
				return Encoding.UTF8.GetString(_Bytes, skip, _Bytes.Length - skip);
			}
		}

		public Dictionary<string, string> responseHeaders { get { return _Done ? _ResponseHeaders : new Dictionary<string, string>(); } }

		// No image decoding: a blank texture named after the URL.
		public Texture2D texture { get { Texture2D t = new Texture2D(2, 2); t.name = _Url; return t; } }

		// The bundle's assets are read from the resources folder under the bundle file's name (see AssetBundle).
		public AssetBundle assetBundle
		{
			get
			{
				if (_Bundle == null && _Done && _Error == null) _Bundle = AssetBundle.FromUrl(_Url);
				return _Bundle;
			}
		}

		public void Dispose() { if (!_Done) _Cancel.Cancel(); }
	}

	public class WWWForm
	{
		readonly List<KeyValuePair<string, string>> _Fields = new List<KeyValuePair<string, string>>();
		readonly List<Tuple<string, byte[], string, string>> _Files = new List<Tuple<string, byte[], string, string>>();
		readonly string _Boundary = "----zb" + Guid.NewGuid().ToString("N");

		public void AddField(string fieldName, string value) { _Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }

		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString(System.Globalization.CultureInfo.InvariantCulture)); }

		public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null)
		{
			_Files.Add(Tuple.Create(fieldName, contents ?? new byte[0], fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream"));
		}

		public Dictionary<string, string> headers
		{
			get
			{
				Dictionary<string, string> h = new Dictionary<string, string>();
				h["Content-Type"] = _Files.Count == 0 ? "application/x-www-form-urlencoded" : "multipart/form-data; boundary=\"" + _Boundary + "\"";
				return h;
			}
		}

		public byte[] data
		{
			get
			{
				if (_Files.Count == 0)
				{
					StringBuilder sb = new StringBuilder();
					foreach (KeyValuePair<string, string> f in _Fields)
					{
						if (sb.Length > 0) sb.Append('&');
						sb.Append(WebUtility.UrlEncode(f.Key)).Append('=').Append(WebUtility.UrlEncode(f.Value));
					}
					return Encoding.UTF8.GetBytes(sb.ToString());
				}
				MemoryStream ms = new MemoryStream();
				Action<string> put = s => { byte[] b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); };
				foreach (KeyValuePair<string, string> f in _Fields)
					put("--" + _Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
				foreach (var f in _Files)
				{
					put("--" + _Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Item1 + "\"; filename=\"" + f.Item3 + "\"\r\nContent-Type: " + f.Item4 + "\r\n\r\n");
					ms.Write(f.Item2, 0, f.Item2.Length);
					put("\r\n");
				}
				put("--" + _Boundary + "--\r\n");
				return ms.ToArray();
			}
		}
	}
}
