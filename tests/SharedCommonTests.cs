/*
 * Checks the shared common types from outside: carrier-code lookup, airport save messages, batch
 * progress and its JSON form, change notification on the DTOs, and the source-generated type
 * shapes of the common assembly. Each test builds its own objects and provider, so no test depends
 * on another's state or run order. Expected values are literals, so each assertion pins one rule
 * of the tested code.
 */
using System.ComponentModel;
using System.Text.Json;
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenerator;
using PolyType.SourceGenModel;
using Shared.Common;
using Shared.Common.Dtos;
using Shared.Common.Entities;

namespace Tests;

public class SharedCommonTests
{
    /// <summary>
    /// The padded and lower-case inputs show that codes are matched after trimming and regardless
    /// of case; the unknown code, the blank one and null each give null.
    /// </summary>
    [Theory]
    [InlineData("Echo", CommsCodes.Carrier.AviaSoft)]
    [InlineData(" est ", CommsCodes.Carrier.EstonianAirGateway)]
    [InlineData("arr", CommsCodes.Carrier.PolicyApi)]
    [InlineData("EAN\t", CommsCodes.Carrier.ElasticSearchApi)]
    [InlineData("ETS", null)]
    [InlineData("  ", null)]
    [InlineData(null, null)]
    public void Carrier_code_maps_to_its_service(string? code, string? service)
        => Assert.Equal(service, CommsCodes.Carrier.From(code));

    [Fact]
    public void Airport_messages_name_the_airport_or_fall_back()
    {
        var airport = new AirportDto { Name = "Tallinn" };
        Assert.Equal("Tallinn saved successfully.", airport.Success());
        Assert.Equal("Failed to save Tallinn: timeout", airport.Failed("timeout"));
        // These calls on a null receiver succeed, so Success and Failed are extension methods that
        // fall back to the word Airport; Failed without a reason ends in a colon and a space.
        Assert.Equal("Airport saved successfully.", ((AirportDto?)null).Success());
        Assert.Equal("Failed to save Airport: ", ((AirportDto?)null).Failed());
    }

    [Fact]
    public void Batch_percent_is_zero_without_a_positive_total()
    {
        // Percent is processed over total times 100, so 25 / 200 × 100 = 12.5; a zero or negative
        // total gives 0 rather than a division by zero or a negative value.
        Assert.Equal(12.5, new BatchStatus(processed: 25, total: 200).Percent);
        Assert.Equal(0, new BatchStatus(processed: 25, total: 0).Percent);
        Assert.Equal(0, new BatchStatus(processed: 25, total: -4).Percent);
    }

    [Fact]
    public void Batch_status_serialises_under_its_attribute_names()
    {
        // Default serializer options apply no naming policy, so the lower-case names must come
        // from attributes on the properties.
        var json = JsonSerializer.Serialize(new BatchStatus("s-1", processed: 3, failedEan: 2, total: 4, location: "TLL"));
        var root = JsonDocument.Parse(json).RootElement;

        Assert.Equal("s-1", root.GetProperty("sessionId").GetString());
        Assert.Equal(3, root.GetProperty("processed").GetInt32());
        Assert.Equal(2, root.GetProperty("failedEan").GetInt32());
        Assert.Equal("TLL", root.GetProperty("location").GetString());
        Assert.Equal(0, root.GetProperty("Lifecycle").GetInt32());
        // Percent is derived and must stay out of the JSON; 16 is the full count of written
        // properties, so adding or dropping a serialised member fails this test.
        Assert.False(root.TryGetProperty("Percent", out _));
        Assert.Equal(16, root.EnumerateObject().Count());
    }

    [Fact]
    public void Dtos_raise_PropertyChanged_on_change()
    {
        AssertRaises(new AirportDto(), dto => dto.Code = "TLL", nameof(AirportDto.Code));
        AssertRaises(new CarrierDto(), dto => dto.Roles = ["GroundHandler"], nameof(CarrierDto.Roles));
        AssertRaises(new CountryDto(), dto => dto.Name = "Estonia", nameof(CountryDto.Name));
        // Progress starts at 0.1 so that setting 0.5 is a real change.
        AssertRaises(new MediaDto { Progress = 0.1f }, dto => dto.Progress = 0.5f, nameof(MediaDto.Progress));
    }

    /// <summary>
    /// Records every PropertyChanged name raised during the change and requires exactly one event,
    /// for the named property.
    /// </summary>
    private static void AssertRaises<T>(T dto, Action<T> change, string property) where T : INotifyPropertyChanged
    {
        var raised = new List<string?>();
        dto.PropertyChanged += (_, e) => raised.Add(e.PropertyName);
        change(dto);
        Assert.Equal([property], raised);
    }

    [Fact]
    public void Carrier_shape_reads_writes_and_makes_carriers()
    {
        var provider = new TypeShapeProvider_Shared_Common();
        var shape = Assert.IsAssignableFrom<IObjectTypeShape<Carrier>>(provider.GetTypeShape(typeof(Carrier)));
        Assert.Same(shape, provider.GetTypeShape(typeof(Carrier)));
        // The shape fixes this property order; the casts at indexes 4 and 9 below depend on it.
        Assert.Equal(
            ["Id", "Name", "FullName", "LocalName", "Iata", "Icao", "IsActive", "AvatarContentType", "AvatarBlob", "Roles"],
            shape.Properties.Select(property => property.Name));

        var constructor = (IConstructorShape<Carrier, EmptyArgumentState>)shape.Constructor!;
        var carrier = constructor.GetDefaultConstructor()();
        var iata = (IPropertyShape<Carrier, string>)shape.Properties[4];
        var roles = (IPropertyShape<Carrier, string[]?>)shape.Properties[9];
        // Setters and getters take the instance by reference, as the shape delegates require.
        iata.GetSetter()(ref carrier, "BT");
        roles.GetSetter()(ref carrier, ["AirlineCarrier"]);

        Assert.Equal("BT", carrier.Iata);
        Assert.Equal(["AirlineCarrier"], carrier.Roles!);
        Assert.Equal("BT", iata.GetGetter()(ref carrier));
        Assert.Equal(TypeShapeKind.Enumerable, roles.PropertyType.Kind);
    }

    [Fact]
    public void Other_types_get_their_shapes_and_unknown_types_none()
    {
        var provider = new TypeShapeProvider_Shared_Common();

        Assert.Equal(typeof(string), provider.GetTypeShape(typeof(string))!.Type);
        var list = Assert.IsAssignableFrom<IEnumerableTypeShape>(provider.GetTypeShape(typeof(List<Carrier>)));
        Assert.Equal(typeof(Carrier), list.ElementType.Type);
        Assert.Empty(Assert.IsAssignableFrom<IObjectTypeShape<Terminal>>(provider.GetTypeShape(typeof(Terminal))).Properties);
        var eggGrader = Assert.IsAssignableFrom<IObjectTypeShape<EggGrader>>(provider.GetTypeShape(typeof(EggGrader)));
        Assert.IsType<EggGrader>(((IConstructorShape<EggGrader, EmptyArgumentState>)eggGrader.Constructor!).GetDefaultConstructor()());
        // A type outside the provider's set, here Uri, gets null rather than an exception.
        Assert.Null(provider.GetTypeShape(typeof(Uri)));
    }
}
