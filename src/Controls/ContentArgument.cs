/*
 * Pairs an arbitrary content object with an untyped argument object.
 */
using System;

namespace POSApplication.Controls
{
    public class ContentArgument
    {
        public Object Content { get; set; }
        public Object Argument { get; set; }
    }
}
