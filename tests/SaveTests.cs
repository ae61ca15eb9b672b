/*
 * Writes FlatBuffers tables through the generated Serial types and reads each one back from the
 * same builder's DataBuffer. The building test also finishes a table with no field written, to
 * check the value that an absent type reads as. The save-state test stores a vector of two strings
 * next to the town name.
 */
using Google.FlatBuffers;
using Xunit;

namespace Serial
{
using FlatBuffers;

public class SaveTests
{
    [Fact]
    public void ABuildingReadsBackWithPositionNameAndType()
    {
        // FlatBufferBuilder resolves to the one in the FlatBuffers namespace, because a using
        // inside namespace Serial is searched before Google.FlatBuffers.
        var builder = new FlatBufferBuilder(64);
        // The string is made before StartBuilding because the builder allows no other object while
        // a table is open; Loc is a struct, so it is written inline.
        StringOffset name = builder.CreateString("Town hall");
        Building.StartBuilding(builder);
        Building.AddPos(builder, Loc.CreateLoc(builder, 1.5f, -2f, 3f));
        Building.AddName(builder, name);
        Building.AddBtype(builder, BuildingType.Emergency);
        Building.FinishBuildingBuffer(builder, Building.EndBuilding(builder));

        Building read = Building.GetRootAsBuilding(builder.DataBuffer);
        Assert.Equal((1.5f, -2f, 3f), (read.Pos.Value.X, read.Pos.Value.Y, read.Pos.Value.Z));
        Assert.Equal(("Town hall", BuildingType.Emergency), (read.Name, read.Btype));

        // With no field written, Btype is expected to read back as Housing.
        builder = new FlatBufferBuilder(64);
        Building.StartBuilding(builder);
        Building.FinishBuildingBuffer(builder, Building.EndBuilding(builder));
        read = Building.GetRootAsBuilding(builder.DataBuffer);
        Assert.Equal(BuildingType.Housing, read.Btype);
    }

    [Fact]
    public void ASaveStateReadsBackWithItsTownAndBuildings()
    {
        var builder = new FlatBufferBuilder(64);
        StringOffset town = builder.CreateString("Springfield");
        // Both strings and then the vector are finished before CreateSaveState opens the table
        // that points at them.
        VectorOffset buildings = SaveState.CreateBuildingsVector(builder, new[] { builder.CreateString("Maple"), builder.CreateString("Mart") });
        SaveState.FinishSaveStateBuffer(builder, SaveState.CreateSaveState(builder, town, buildings));

        SaveState read = SaveState.GetRootAsSaveState(builder.DataBuffer);
        Assert.Equal("Springfield", read.TownName);
        Assert.Equal((2, "Maple", "Mart"), (read.BuildingsLength, read.Buildings(0), read.Buildings(1)));
    }
}
}
