namespace Aspose.Cells { }
