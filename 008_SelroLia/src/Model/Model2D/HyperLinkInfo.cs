using System;
using System.Text.RegularExpressions;

namespace SelroLia.Model.Model2D
{
	/// <summary>
	/// An HTML anchor found in a string: where it stands in the string, the target its href names
	/// and the text it shows. An anchor without an href or without text is not valid.
	/// </summary>
	internal class HyperLinkInfo
	{
		static readonly Regex s_anchor = new Regex("^<a[^>]*?\\bhref\\s*=\\s*(?:\"([^\"]*)\"|'([^']*)'|([^\\s>]+))[^>]*>([^<]*)</a", RegexOptions.IgnoreCase);

		internal HyperLinkInfo(int start, string anchor)
		{
			Start = start;
			Length = anchor.Length;
			Match match = s_anchor.Match(anchor);
			if (match.Success)
			{
				Target = match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Value;
				LinkText = match.Groups[4].Value;
			}
		}

		internal int Start { get; private set; }

		internal int Length { get; private set; }

		internal string Target { get; private set; }

		internal string LinkText { get; private set; }

		internal bool IsValid
		{
			get { return !string.IsNullOrEmpty(Target) && !string.IsNullOrEmpty(LinkText); }
		}

		/// <summary>
		/// The properties of the link to insert: a file link for a file URI, a URI link for any
		/// other absolute URI, and null for a target that is no absolute URI.
		/// </summary>
		internal HyperlinkProperties Init(Document document)
		{
			Uri uri;
			if (!Uri.TryCreate(Target, UriKind.Absolute, out uri))
				return null;
			if (uri.IsFile)
				return new FileHyperlinkProperties { FileName = uri.LocalPath, Text = LinkText };
			return new UriHyperlinkProperties { Uri = uri, Text = LinkText };
		}
	}
}
