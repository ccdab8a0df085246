// Stand-in for the licence classes of the paid Aspose libraries. No key is held here, so
// SetLicense refuses whatever the stream holds.
using System;
using System.IO;

namespace Aspose
{
    public class RefusedLicense
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("No " + GetType().Namespace + " licence can be set in this build.");
        }
    }
}

namespace Aspose.Pdf
{
    public class License : RefusedLicense
    {
    }
}

namespace Aspose.Words
{
    public class License : RefusedLicense
    {
    }
}

namespace Aspose.Cells
{
    public class License : RefusedLicense
    {
    }
}

namespace Aspose.Slides
{
    public class License : RefusedLicense
    {
    }
}
