namespace Project1024.Business.Entities.Service
{
}

namespace Project1024.Business.Entities.Generated
{
}
