/*
 * A message node with a bullet visibility setting and nested sub-messages, which together form a
 * tree of any depth.
 */
using System.Collections.Generic;
using System.Windows;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel
{
    public class ComplexMessage
    {
        public string Message { get; set; }

        public Visibility BulletVisibility { get; set; }

        public List<ComplexMessage> SubMessages { get; set; }
    }
}
