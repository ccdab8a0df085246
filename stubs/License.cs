// Stand-in for the licence classes of the paid Aspose libraries. No key is held here, so each
// SetLicense refuses whatever the stream holds.
using System;
using System.IO;

namespace Aspose.Pdf
{
    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("No Aspose.Pdf licence can be set in this build.");
        }
    }
}

namespace Aspose.Words
{
    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("No Aspose.Words licence can be set in this build.");
        }
    }
}

namespace Aspose.Cells
{
    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("No Aspose.Cells licence can be set in this build.");
        }
    }
}

namespace Aspose.Slides
{
    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("No Aspose.Slides licence can be set in this build.");
        }
    }
}
