namespace Masslets.ImageProcess
{
    public interface DataOutput
    {
        void AddSubscriber(MassletDataReadyEventHandler subs, bool bAdd);
    }

    interface DataInput
    {
        MassletDataReadyEventHandler GetSubscriber();
    }
}
