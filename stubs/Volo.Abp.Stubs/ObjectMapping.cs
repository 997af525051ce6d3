// Stand-in for ABP's object mapping: IObjectMapper hands every map on to AutoMapper's IMapper.
using AutoMapper;

namespace Volo.Abp.ObjectMapping;

public interface IObjectMapper
{
    TDestination Map<TSource, TDestination>(TSource source);
}

public class AutoMapperObjectMapper : IObjectMapper
{
    private readonly IMapper Mapper;

    public AutoMapperObjectMapper(IMapper mapper)
    {
        Mapper = mapper;
    }

    public TDestination Map<TSource, TDestination>(TSource source) => Mapper.Map<TSource, TDestination>(source);
}
