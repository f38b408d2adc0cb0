/*
 * Carries a subheading and message text, both null until set.
 */
using System;

namespace POSApplication.Controls
{
    public class DialogFormObject
    {
        public String Subheading { get; set; }
        public String Message { get; set; }
    }
}
