// Stand-in for WSE 2.0 (Microsoft.Web.Services2), which no registry serves: the SOAP filter pipelines only.
using System;
using System.Collections.Generic;
using Microsoft.Web.Services2.Policy;
using Microsoft.Web.Services2.Referral;
using Microsoft.Web.Services2.Security;

namespace Microsoft.Web.Services2
{
    public class SoapFilterCollection : List<object>
    {
        public void Remove(Type type)
        {
            RemoveAll(type.IsInstanceOfType);
        }
    }

    public class SoapInputFilterCollection : SoapFilterCollection
    {
    }

    public class SoapOutputFilterCollection : SoapFilterCollection
    {
    }
}

namespace Microsoft.Web.Services2.Configuration
{
    public class FilterConfiguration
    {
        public SoapInputFilterCollection InputFilters = new SoapInputFilterCollection
        {
            new PolicyVerificationInputFilter(), new ReferralInputFilter(), new SecurityInputFilter()
        };
        public SoapOutputFilterCollection OutputFilters = new SoapOutputFilterCollection
        {
            new PolicyEnforcementOutputFilter(), new ReferralOutputFilter(), new SecurityOutputFilter()
        };
    }

    public static class WebServicesConfiguration
    {
        public static FilterConfiguration FilterConfiguration = new FilterConfiguration();
    }
}

namespace Microsoft.Web.Services2.Policy
{
    /// <summary>
    /// These classes are empty here, so they act on no messages, unlike WSE's filters, which derive
    /// from SoapInputFilter or SoapOutputFilter.
    /// </summary>
    public class PolicyVerificationInputFilter
    {
    }

    public class PolicyEnforcementOutputFilter
    {
    }
}

namespace Microsoft.Web.Services2.Referral
{
    public class ReferralInputFilter
    {
    }

    public class ReferralOutputFilter
    {
    }
}

namespace Microsoft.Web.Services2.Security
{
    public class SecurityInputFilter
    {
    }

    public class SecurityOutputFilter
    {
    }
}
