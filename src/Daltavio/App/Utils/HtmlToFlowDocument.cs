/*
 * Walks the HTML once as a series of regex tokens, keeping the current paragraph and a stack of
 * open style spans that new inlines nest into. Tags are not checked for matching pairs: a closing
 * style tag pops whatever span is on top, and p or div drops them all.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Eonevpn.Core.Utils
{
    /// <summary>
    /// Renders a notice's HTML as a FlowDocument: p and div make paragraphs, br a line break,
    /// b/strong, i/em and u style their text, a a link that opens its address and img an image no
    /// wider than the box; other tags are dropped and their text kept. It needs WPF, so it lives in
    /// the app.
    /// </summary>
    public static class HtmlToFlowDocument
    {
        /// <summary>
        /// Group 1 is the closing slash, 2 the tag name, 3 the attribute text and 4 the text
        /// between tags; the second branch, any other angle-bracketed text, catches comments and
        /// doctypes, which then do nothing.
        /// </summary>
        private static readonly Regex Token = new Regex(@"<(/?)(\w+)([^>]*)>|<[^>]*>|([^<]+)");
        /// <summary>
        /// Only one of the two quoted groups succeeds, so joining them gives the value; unquoted
        /// attributes are not matched.
        /// </summary>
        private static readonly Regex Attribute = new Regex(@"(\w+)\s*=\s*(?:""([^""]*)""|'([^']*)')");

        public static FlowDocument ParseHtml(string html, FontFamily fontFamily, double fontSize, double width)
        {
            var document = new FlowDocument { FontFamily = fontFamily, FontSize = fontSize };
            Paragraph paragraph = null;
            var spans = new Stack<Span>();

            void Add(Inline inline)
            {
                // A paragraph starts only when something is added, so an empty p or div leaves no
                // block.
                if (paragraph == null)
                {
                    paragraph = new Paragraph();
                    document.Blocks.Add(paragraph);
                }
                (spans.Count > 0 ? spans.Peek().Inlines : paragraph.Inlines).Add(inline);
            }

            foreach (Match token in Token.Matches(html ?? ""))
            {
                if (token.Groups[4].Success)
                {
                    // Decodes entities first, then collapses whitespace, so a line break plus
                    // indent inside text becomes one space and &amp; becomes &.
                    var text = Regex.Replace(WebUtility.HtmlDecode(token.Groups[4].Value), @"\s+", " ");
                    // Whitespace-only text is skipped only while no paragraph is open, so
                    // indentation between blocks opens no blank paragraph.
                    if (paragraph != null || text.Trim().Length > 0)
                        Add(new Run(text));
                    continue;
                }

                var closing = token.Groups[1].Length > 0;
                var attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (Match attribute in Attribute.Matches(token.Groups[3].Value))
                    attributes[attribute.Groups[1].Value] = WebUtility.HtmlDecode(attribute.Groups[2].Value + attribute.Groups[3].Value);

                Span span = null;
                switch (token.Groups[2].Value.ToLowerInvariant())
                {
                    case "p":
                    case "div":
                        // Opening or closing a block tag ends the paragraph, and the open spans
                        // are dropped with it.
                        paragraph = null;
                        spans.Clear();
                        break;
                    case "br":
                        Add(new LineBreak());
                        break;
                    case "b":
                    case "strong":
                        span = new Bold();
                        break;
                    case "i":
                    case "em":
                        span = new Italic();
                        break;
                    case "u":
                        span = new Underline();
                        break;
                    case "a":
                        var link = new Hyperlink();
                        if (attributes.TryGetValue("href", out var href))
                            link.Click += (_, __) => Process.Start(href);
                        span = link;
                        break;
                    case "img":
                        if (attributes.TryGetValue("src", out var src) && Uri.TryCreate(src, UriKind.Absolute, out var uri))
                            Add(new InlineUIContainer(new Image { Source = new BitmapImage(uri), MaxWidth = width, Stretch = Stretch.Uniform }));
                        break;
                }

                // On a closing style tag the new span only marks the tag as a style tag and is
                // discarded; the top span is popped whatever its type, and a closer with nothing
                // open does nothing.
                if (span != null && closing && spans.Count > 0)
                {
                    spans.Pop();
                }
                else if (span != null && !closing)
                {
                    Add(span);
                    spans.Push(span);
                }
            }
            return document;
        }
    }
}
