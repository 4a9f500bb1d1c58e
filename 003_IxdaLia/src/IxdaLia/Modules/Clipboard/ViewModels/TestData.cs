/*
 * Builds an in-memory list of eleven clipboard records for testing. Several of them have identical
 * content, and each CreateDate is read from DateTime.Now as its initializer runs, so the
 * timestamps may coincide to the tick.
 */
using System;
using IxdaLia.Core.Model.Clipboard;
using System.Collections.Generic;

namespace IxdaLia.Modules.Clipboard.ViewModels
{
    public static class TestData
    {
        public static List<SFClipboardShowModel> Data()
        {
            // A new list is built on every call, so callers may change it freely without affecting
            // later calls.
            return new List<SFClipboardShowModel>
            {
                new SFClipboardShowModel {Content = "qqbrowser", CreateDate = DateTime.Now},
                new SFClipboardShowModel {Content = "Clipboard Test 错别字的风格派来拉随碟附赠的鞥", CreateDate = DateTime.Now},
                new SFClipboardShowModel {Content = "http://www.36dsj.com/archives/31035", CreateDate = DateTime.Now},
                new SFClipboardShowModel {Content = "Clipboard Test 002", CreateDate = DateTime.Now},
                new SFClipboardShowModel {Content = "Clipboard Test 002", CreateDate = DateTime.Now},
                new SFClipboardShowModel {Content = "Clipboard Test 002", CreateDate = DateTime.Now},
                new SFClipboardShowModel {Content = "Clipboard Test 002", CreateDate = DateTime.Now},
                new SFClipboardShowModel {Content = "Clipboard Test 002", CreateDate = DateTime.Now},
                new SFClipboardShowModel {Content = "Clipboard Test 002", CreateDate = DateTime.Now},
                new SFClipboardShowModel {Content = "Clipboard Test 002", CreateDate = DateTime.Now},
                new SFClipboardShowModel {Content = "Clipboard Test 002", CreateDate = DateTime.Now},
            };
        }
    }
}
