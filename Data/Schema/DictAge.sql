CREATE TABLE DictAge (
  Id integer PRIMARY KEY,
  Sex smallint,
  AgeUnit smallint,
  AgeUpbound smallint,
  AgeLowbound smallint,
  Status smallint,
  PetType smallint
);
