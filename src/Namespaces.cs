// Namespaces that the other files name only in using lines; they hold nothing here.
namespace LanroVel.Language { }
namespace LanroVel.Locale { }
namespace LanroVel.BelsaviaHandlers { }
namespace LanroVel.Parser { }
namespace LanroVel.UpLoadData { }
namespace LanroVel.Devices.Usb.Instrs { }
namespace CrawLoggerCs.USB.ProTemp3.Const { }
