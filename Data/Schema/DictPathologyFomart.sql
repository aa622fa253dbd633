CREATE TABLE DictPathologyFomart (
  Id integer PRIMARY KEY,
  SystermType smallint,
  SampleFomartId integer,
  Status smallint,
  Describe varchar
);
