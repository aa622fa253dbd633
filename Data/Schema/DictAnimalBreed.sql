CREATE TABLE DictAnimalBreed (
  Id bigint PRIMARY KEY,
  Name varchar,
  Status smallint,
  PetType smallint,
  WbCode varchar,
  PyCode varchar
);
