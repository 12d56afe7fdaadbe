/*
 * Base for communication ports in which every virtual member does nothing and reports failure or
 * zero, so a subclass such as ComSerial overrides only what it supports.
 */
namespace BellaTor
{
    public class ComBase
    {
        public int Port { get; set; }

        public virtual bool Open() { return false; }

        public virtual void SetReadTimeOut(int mes) { }

        public virtual bool IsOpen() { return false; }

        public virtual void Close() { }
        

        public virtual int SendData(byte[] buf, int len) {return 0;}

        public virtual int RevData(byte[] buf, int len) { return 0; }

    }
}
