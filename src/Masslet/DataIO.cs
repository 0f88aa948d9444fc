/*
 * Links pipeline stages: outputs accept subscribers, and inputs hand out their receive callback.
 */
namespace Masslets.ImageProcess
{
    public interface DataOutput
    {
        void AddSubscriber(MassletDataReadyEventHandler subs, bool bAdd);
    }

    public interface DataInput
    {
        MassletDataReadyEventHandler GetSubscriber();
    }
}
