/*
 * Renders a row of page numbers for a paged listing, from 1 to NumPages, with a caller-supplied
 * function building each page's URL; zero pages gives an empty string.
 */
using System;
using System.Web.Mvc;
using FilmsRUsOnline.Models;

namespace FilmsRUsOnline.HtmlHelpers
{
    public static class PaginationHelpers
    {
        //Links Function - Create
        public static MvcHtmlString PaginationLinks(this HtmlHelper html, 
                                                    PaginationInfo pinfo,
                                                    Func<int, string> url)
        {
            string result = "";
            for (int i = 1; i <= pinfo.NumPages; i++)
            {
                // The current page is written as plain text, and every other page becomes a link.
                if (i == pinfo.CurrPage)
                    result += i + " ";
                else
                    result += string.Format("<a href={0}>{1}</a> ", url(i), i);
            }
            return MvcHtmlString.Create(result);
        }
    }
}
