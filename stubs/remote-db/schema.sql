-- Stands in for the central "HomeSource" MySQL database (vallatro_prod) that the program reaches
-- through ODBC in IxleTec/src/Persistence. Loaded into a local MariaDB by start.sh.
--
-- Every table and column that the ODBC SQL in Persistence/ and TableGateways/ reads or writes,
-- with types that the reader getters there accept through MariaDB Connector/ODBC: INT for
-- GetInt32, BIGINT for GetInt64, SMALLINT for GetInt16, DOUBLE for GetDouble, FLOAT for GetFloat,
-- DECIMAL for GetDecimal, TINYINT(1) for GetBoolean (the driver returns BIT columns as an empty
-- string to GetString, so no BIT is used), DATETIME for GetDateTime. Columns the code reads
-- without an IsDBNull check are NOT NULL; the *_deleted and company_id filters default to 0.
--
-- opt_door_texture, opt_door_width and taxes (for TaxRates) feed CopyTextureData, CopyWidthData
-- and CopyTaxRates; their names follow the association tables and neighbours that point at them.

SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Users, stores and dealers
-- ---------------------------------------------------------------------------------------------

CREATE TABLE dealership (
    dlr_id INT NOT NULL AUTO_INCREMENT,
    dlr_name VARCHAR(100) NOT NULL,
    dlr_terms TEXT NULL,
    PRIMARY KEY (dlr_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE store (
    sto_id INT NOT NULL AUTO_INCREMENT,
    sto_dealership_id INT NOT NULL,
    sto_number VARCHAR(50) NOT NULL,
    sto_address VARCHAR(100) NOT NULL,
    sto_address2 VARCHAR(100) NOT NULL DEFAULT '',
    sto_city VARCHAR(60) NOT NULL,
    sto_state VARCHAR(20) NOT NULL,
    sto_zip VARCHAR(10) NOT NULL,
    sto_email VARCHAR(100) NULL,
    sto_phone VARCHAR(30) NULL,
    sto_contractor_number VARCHAR(50) NULL,
    PRIMARY KEY (sto_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `user` (
    usr_id BIGINT NOT NULL AUTO_INCREMENT,
    usr_store_id BIGINT NOT NULL,
    usr_user_name VARCHAR(100) NOT NULL,
    PRIMARY KEY (usr_id),
    UNIQUE KEY usr_user_name (usr_user_name)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Jobs, doors and their dates, hardware and signatures (written by UploadJob, read back by the
-- job listing and HSJobsGateway)
-- ---------------------------------------------------------------------------------------------

CREATE TABLE job (
    job_id INT NOT NULL AUTO_INCREMENT,
    job_number VARCHAR(50) NULL,
    job_customer_first_name VARCHAR(100) NULL,
    job_customer_last_name VARCHAR(100) NULL,
    job_customer_address VARCHAR(150) NULL,
    job_customer_address2 VARCHAR(150) NULL,
    job_customer_city VARCHAR(100) NULL,
    job_customer_state VARCHAR(20) NULL,
    job_customer_zip VARCHAR(10) NULL,
    job_customer_phone VARCHAR(30) NULL,
    job_customer_email VARCHAR(150) NULL,
    job_customer_notes TEXT NULL,
    job_measurer_user_id BIGINT NULL,
    job_sales_user_id BIGINT NULL,
    job_status_id INT NOT NULL DEFAULT 1,
    job_sales_status_id INT NOT NULL DEFAULT 1,
    job_sales_notes TEXT NULL,
    job_hardware_notes TEXT NULL,
    job_install_notes TEXT NULL,
    job_production_notes TEXT NULL,
    job_discount_amount DECIMAL(10,2) NULL,
    job_deposit_amount DECIMAL(10,2) NULL,
    job_additional_items_text TEXT NULL,
    job_additional_items_amount DECIMAL(10,2) NULL,
    job_store_id BIGINT NULL,
    job_can_invoice TINYINT NOT NULL DEFAULT 0,
    job_customer_signed TINYINT NOT NULL DEFAULT 0,
    job_campaign_category_id INT NULL,
    job_is_deleted TINYINT NOT NULL DEFAULT 0,
    PRIMARY KEY (job_id),
    KEY job_store_id (job_store_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE door (
    dor_id BIGINT NOT NULL AUTO_INCREMENT,
    dor_job_id BIGINT NOT NULL,
    dor_number VARCHAR(50) NULL,
    dor_room VARCHAR(100) NULL,
    dor_width DOUBLE NULL,
    dor_height DOUBLE NULL,
    dor_thickness DOUBLE NULL,
    dor_customer_notes TEXT NULL,
    dor_install_notes TEXT NULL,
    dor_production_notes TEXT NULL,
    dor_hardware_notes TEXT NULL,
    dor_style_id BIGINT NULL,
    dor_paint_id BIGINT NULL,
    dor_core_id BIGINT NULL,
    dor_family_id BIGINT NULL,
    dor_system_id BIGINT NULL,
    dor_main_hardware_id BIGINT NULL,
    dor_main_hardware_finish_id BIGINT NULL,
    dor_main_hardware_function_id BIGINT NULL,
    dor_hardware_rosette_id BIGINT NULL,
    dor_insert_id BIGINT NULL,
    dor_size_id BIGINT NULL,
    dor_hardware_handing_id BIGINT NULL,
    dor_xml MEDIUMTEXT NULL,
    dor_swing VARCHAR(20) NULL,
    dor_style_price DECIMAL(10,2) NULL,
    dor_core_price DECIMAL(10,2) NULL,
    dor_system_price DECIMAL(10,2) NULL,
    dor_paint_price DECIMAL(10,2) NULL,
    dor_hardware_price DECIMAL(10,2) NULL,
    dor_hardware_finish_price DECIMAL(10,2) NULL,
    dor_main_hardware_function_price DECIMAL(10,2) NULL,
    dor_labor_price DECIMAL(10,2) NULL,
    dor_hardware_total DECIMAL(10,2) NULL,
    dor_total_price DECIMAL(10,2) NULL,
    dor_size_price DECIMAL(10,2) NULL,
    dor_size_apply_price TINYINT(1) NULL,
    dor_insert_price DECIMAL(10,2) NULL,
    dor_second_paint_upcharge DECIMAL(10,2) NULL,
    dor_system_multiplier INT NULL,
    dor_mirror_side VARCHAR(20) NULL,
    dor_is_deleted TINYINT NOT NULL DEFAULT 0,
    PRIMARY KEY (dor_id),
    KEY dor_job_id (dor_job_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE door_hardware_assoc (
    hda_id BIGINT NOT NULL AUTO_INCREMENT,
    hda_door_id BIGINT NOT NULL,
    hda_hardware_id BIGINT NULL,
    hda_finish_id BIGINT NULL,
    hda_function_id BIGINT NULL,
    hda_handing_id BIGINT NULL,
    hda_hardware_price DECIMAL(10,2) NULL,
    hda_finish_price DECIMAL(10,2) NULL,
    hda_function_price DECIMAL(10,2) NULL,
    hda_total DECIMAL(10,2) NULL,
    PRIMARY KEY (hda_id),
    KEY hda_door_id (hda_door_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- dat_dtt_id: 1 job created, 3 quote uploaded, 5 measure uploaded, 18/19/20 follow-ups.
CREATE TABLE `date` (
    dat_id INT NOT NULL AUTO_INCREMENT,
    dat_title VARCHAR(255) NULL,
    dat_start DATETIME NULL,
    dat_end DATETIME NULL,
    dat_is_all_day TINYINT NOT NULL DEFAULT 0,
    dat_usr_id BIGINT NULL,
    dat_dtt_id INT NOT NULL,
    dat_job_id INT NULL,
    PRIMARY KEY (dat_id),
    KEY dat_job_id (dat_job_id, dat_dtt_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE signature (
    sig_job_id BIGINT NOT NULL,
    sig_image MEDIUMBLOB NULL,
    PRIMARY KEY (sig_job_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE campaign_category (
    id INT NOT NULL AUTO_INCREMENT,
    name VARCHAR(100) NOT NULL,
    has_children TINYINT(1) NOT NULL DEFAULT 0,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Devices, options and logs
-- ---------------------------------------------------------------------------------------------

CREATE TABLE measure_device (
    mde_serial_number VARCHAR(50) NOT NULL,
    mde_coefficients VARCHAR(255) NULL,
    mde_top_width_adj DOUBLE NOT NULL DEFAULT 0,
    mde_middle_width_adj DOUBLE NOT NULL DEFAULT 0,
    mde_bottom_width_adj DOUBLE NOT NULL DEFAULT 0,
    mde_left_height_adj DOUBLE NOT NULL DEFAULT 0,
    mde_middle_height_adj DOUBLE NOT NULL DEFAULT 0,
    mde_right_height_adj DOUBLE NOT NULL DEFAULT 0,
    PRIMARY KEY (mde_serial_number)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE config_option (
    coo_id INT NOT NULL AUTO_INCREMENT,
    coo_type_id INT NOT NULL,
    coo_milling_center_id INT NOT NULL DEFAULT 0,
    coo_value VARCHAR(255) NOT NULL,
    PRIMARY KEY (coo_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE homepad_logs (
    id INT NOT NULL AUTO_INCREMENT,
    store_id INT NULL,
    user_id INT NULL,
    dealer_id INT NULL,
    `timestamp` DATETIME NULL,
    measurer_name VARCHAR(100) NULL,
    current_version VARCHAR(50) NULL,
    windows_serial VARCHAR(100) NULL,
    job_number VARCHAR(50) NULL,
    door_number VARCHAR(50) NULL,
    message TEXT NULL,
    xml MEDIUMTEXT NULL,
    public_ip VARCHAR(50) NULL,
    longitude VARCHAR(30) NULL,
    latitude VARCHAR(30) NULL,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Catalogue: families, styles, cores, sizes
-- ---------------------------------------------------------------------------------------------

CREATE TABLE opt_door_family (
    odf_id INT NOT NULL AUTO_INCREMENT,
    odf_name VARCHAR(100) NOT NULL,
    odf_is_glass SMALLINT NOT NULL DEFAULT 0,
    odf_is_exterior SMALLINT NOT NULL DEFAULT 0,
    odf_display_order INT NOT NULL DEFAULT 0,
    odf_deleted TINYINT NOT NULL DEFAULT 0,
    PRIMARY KEY (odf_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- dos_milling_center_id 2 is TruStile (IsTruStileStyle).
CREATE TABLE opt_door_style (
    dos_id INT NOT NULL AUTO_INCREMENT,
    dos_name VARCHAR(100) NOT NULL,
    dos_description VARCHAR(255) NOT NULL DEFAULT '',
    dos_code VARCHAR(50) NOT NULL DEFAULT '',
    dos_cropped_knockout_image_path VARCHAR(255) NOT NULL DEFAULT '',
    dos_cropped_beauty_image_path VARCHAR(255) NOT NULL DEFAULT '',
    dos_price DECIMAL(10,2) NOT NULL DEFAULT 0,
    dos_under_tolerance DECIMAL(6,3) NOT NULL DEFAULT 0,
    dos_over_tolerance DECIMAL(6,3) NOT NULL DEFAULT 0,
    dos_height_under_tolerance DECIMAL(6,3) NOT NULL DEFAULT 0,
    dos_height_over_tolerance DECIMAL(6,3) NOT NULL DEFAULT 0,
    dos_display_order INT NOT NULL DEFAULT 0,
    dos_danger_widths VARCHAR(255) NULL,
    dos_warning_widths VARCHAR(255) NULL,
    dos_milling_center_id INT NOT NULL DEFAULT 0,
    dos_deleted TINYINT NOT NULL DEFAULT 0,
    PRIMARY KEY (dos_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_style_override (
    dso_id INT NOT NULL AUTO_INCREMENT,
    dso_style_id INT NOT NULL,
    dso_store_id INT NOT NULL,
    dso_is_available TINYINT NOT NULL DEFAULT 0,
    dso_price DOUBLE NOT NULL DEFAULT 0,
    PRIMARY KEY (dso_id),
    KEY dso_store_style (dso_store_id, dso_style_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_style_family_assoc (
    stf_id INT NOT NULL AUTO_INCREMENT,
    stf_style_id INT NOT NULL,
    stf_family_id INT NOT NULL,
    PRIMARY KEY (stf_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- odc_name is stored URL-encoded (CopyCoreData decodes it).
CREATE TABLE opt_door_core (
    odc_id INT NOT NULL AUTO_INCREMENT,
    odc_name VARCHAR(100) NOT NULL,
    odc_description VARCHAR(255) NOT NULL DEFAULT '',
    odc_code VARCHAR(50) NOT NULL DEFAULT '',
    odc_price DOUBLE NOT NULL DEFAULT 0,
    odc_display_order INT NOT NULL DEFAULT 0,
    odc_deleted TINYINT NOT NULL DEFAULT 0,
    PRIMARY KEY (odc_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_core_override (
    dco_id INT NOT NULL AUTO_INCREMENT,
    dco_store_id INT NOT NULL,
    dco_core_id INT NOT NULL,
    dco_price DOUBLE NOT NULL DEFAULT 0,
    PRIMARY KEY (dco_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_core_family_assoc (
    dcf_id INT NOT NULL AUTO_INCREMENT,
    dcf_family_id INT NOT NULL,
    dcf_core_id INT NOT NULL,
    PRIMARY KEY (dcf_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_height_thickness (
    dht_id INT NOT NULL AUTO_INCREMENT,
    dht_height DOUBLE NOT NULL,
    dht_thickness DOUBLE NOT NULL,
    dht_deleted TINYINT NOT NULL DEFAULT 0,
    PRIMARY KEY (dht_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_core_height_thickness_assoc (
    cht_id INT NOT NULL AUTO_INCREMENT,
    cht_core_id INT NOT NULL,
    cht_height_thickness_id INT NOT NULL,
    PRIMARY KEY (cht_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_width (
    dwi_id INT NOT NULL AUTO_INCREMENT,
    dwi_width DOUBLE NOT NULL,
    dwi_deleted TINYINT NOT NULL DEFAULT 0,
    PRIMARY KEY (dwi_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_size (
    dsz_id INT NOT NULL AUTO_INCREMENT,
    dsz_core_height_thickness_association_id INT NOT NULL,
    dsz_style_id INT NOT NULL,
    dsz_price DECIMAL(10,2) NOT NULL DEFAULT 0,
    PRIMARY KEY (dsz_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_size_width_assoc (
    dsw_id INT NOT NULL AUTO_INCREMENT,
    dsw_opt_door_size_id INT NOT NULL,
    dsw_width_id INT NOT NULL,
    PRIMARY KEY (dsw_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_installation_cost (
    odi_id INT NOT NULL AUTO_INCREMENT,
    odi_cost DOUBLE NOT NULL DEFAULT 0,
    PRIMARY KEY (odi_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Catalogue: paints, textures, glass, stickings, panels
-- ---------------------------------------------------------------------------------------------

CREATE TABLE opt_door_paint (
    dop_id INT NOT NULL AUTO_INCREMENT,
    dop_name VARCHAR(100) NOT NULL,
    dop_description VARCHAR(255) NOT NULL DEFAULT '',
    dop_code VARCHAR(50) NOT NULL DEFAULT '',
    dop_small_image_path VARCHAR(255) NOT NULL DEFAULT '',
    dop_price DOUBLE NOT NULL DEFAULT 0,
    dop_is_entry SMALLINT NOT NULL DEFAULT 0,
    dop_second_paint_upcharge DOUBLE NOT NULL DEFAULT 0,
    dop_deleted TINYINT NOT NULL DEFAULT 0,
    PRIMARY KEY (dop_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_paint_override (
    dpo_id INT NOT NULL AUTO_INCREMENT,
    dpo_store_id INT NOT NULL,
    dpo_paint_id INT NOT NULL,
    dpo_price DOUBLE NOT NULL DEFAULT 0,
    PRIMARY KEY (dpo_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_paint_family_assoc (
    dpf_id INT NOT NULL AUTO_INCREMENT,
    dpf_family_id INT NOT NULL,
    dpf_paint_id INT NOT NULL,
    PRIMARY KEY (dpf_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_texture (
    id INT NOT NULL AUTO_INCREMENT,
    name VARCHAR(100) NOT NULL,
    is_deleted TINYINT NOT NULL DEFAULT 0,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_paint_texture_assoc (
    id INT NOT NULL AUTO_INCREMENT,
    paint_id INT NOT NULL,
    texture_id INT NOT NULL,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_style_texture_assoc (
    id INT NOT NULL AUTO_INCREMENT,
    style_id INT NOT NULL,
    texture_id INT NOT NULL,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_glass_insert (
    id INT NOT NULL AUTO_INCREMENT,
    name VARCHAR(100) NOT NULL,
    price DOUBLE NOT NULL DEFAULT 0,
    has_side SMALLINT NOT NULL DEFAULT 0,
    is_deleted TINYINT NOT NULL DEFAULT 0,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_style_glass_insert_assoc (
    dsg_id INT NOT NULL AUTO_INCREMENT,
    dsg_style_id INT NOT NULL,
    dsg_glass_insert_id INT NOT NULL,
    PRIMARY KEY (dsg_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_sticking (
    id INT NOT NULL AUTO_INCREMENT,
    name VARCHAR(100) NOT NULL,
    description VARCHAR(255) NOT NULL DEFAULT '',
    price DOUBLE NOT NULL DEFAULT 0,
    deleted TINYINT NOT NULL DEFAULT 0,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_style_sticking_assoc (
    id INT NOT NULL AUTO_INCREMENT,
    style_id INT NOT NULL,
    sticking_id INT NOT NULL,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_panel (
    id INT NOT NULL AUTO_INCREMENT,
    name VARCHAR(100) NOT NULL,
    description VARCHAR(255) NOT NULL DEFAULT '',
    price DOUBLE NOT NULL DEFAULT 0,
    deleted TINYINT NOT NULL DEFAULT 0,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_style_panel_assoc (
    id INT NOT NULL AUTO_INCREMENT,
    style_id INT NOT NULL,
    panel_id INT NOT NULL,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Catalogue: systems
-- ---------------------------------------------------------------------------------------------

CREATE TABLE opt_door_system (
    ods_id INT NOT NULL AUTO_INCREMENT,
    ods_name VARCHAR(100) NOT NULL,
    ods_description VARCHAR(255) NOT NULL DEFAULT '',
    ods_price DOUBLE NOT NULL DEFAULT 0,
    ods_multiplier INT NOT NULL DEFAULT 1,
    ods_display_order BIGINT NOT NULL DEFAULT 0,
    ods_deleted TINYINT NOT NULL DEFAULT 0,
    PRIMARY KEY (ods_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_system_override (
    oso_id INT NOT NULL AUTO_INCREMENT,
    oso_store_id INT NOT NULL,
    oso_system_id INT NOT NULL,
    oso_price DOUBLE NOT NULL DEFAULT 0,
    PRIMARY KEY (oso_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_style_system_assoc (
    sts_id INT NOT NULL AUTO_INCREMENT,
    sts_style_id INT NOT NULL,
    sts_system_id INT NOT NULL,
    sts_min_height DECIMAL(6,3) NULL,
    PRIMARY KEY (sts_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_system_hardware_type_assoc (
    id INT NOT NULL AUTO_INCREMENT,
    system_id INT NOT NULL,
    hardware_type_id INT NOT NULL,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Catalogue: hardware
-- ---------------------------------------------------------------------------------------------

-- Type ids the code names: 4 standard hinge, 5 spring hinge, 9 entry, 30 prehung hinge.
CREATE TABLE opt_door_hardware_type (
    id INT NOT NULL AUTO_INCREMENT,
    name VARCHAR(100) NOT NULL,
    sort INT NOT NULL DEFAULT 0,
    is_main_hardware SMALLINT NOT NULL DEFAULT 0,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_hardware (
    id INT NOT NULL AUTO_INCREMENT,
    name VARCHAR(100) NOT NULL,
    description VARCHAR(255) NOT NULL DEFAULT '',
    product_code VARCHAR(50) NOT NULL DEFAULT '',
    price DECIMAL(10,2) NOT NULL DEFAULT 0,
    type_id INT NOT NULL,
    size DECIMAL(6,3) NOT NULL DEFAULT 0,
    hardwareFunction VARCHAR(100) NOT NULL DEFAULT '',
    cropped_large_image_path VARCHAR(255) NOT NULL DEFAULT '',
    cropped_small_image_path VARCHAR(255) NOT NULL DEFAULT '',
    display_order INT NOT NULL DEFAULT 0,
    has_handing SMALLINT NULL,
    company_id INT NOT NULL DEFAULT 0,
    is_deleted TINYINT NOT NULL DEFAULT 0,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_hardware_override (
    dho_id INT NOT NULL AUTO_INCREMENT,
    dho_store_id INT NOT NULL,
    dho_hardware_id INT NOT NULL,
    dho_price DOUBLE NOT NULL DEFAULT 0,
    PRIMARY KEY (dho_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Finish 87 is the one the standard hinge lookups always use.
CREATE TABLE opt_door_hardware_finish (
    id INT NOT NULL AUTO_INCREMENT,
    matching_finish_id INT NOT NULL,
    additional_matching_finish_id INT NULL,
    name VARCHAR(100) NOT NULL,
    price DOUBLE NOT NULL DEFAULT 0,
    company_id INT NOT NULL DEFAULT 0,
    is_deleted TINYINT NOT NULL DEFAULT 0,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_hardware_finish_override (
    dfo_id INT NOT NULL AUTO_INCREMENT,
    dfo_store_id INT NOT NULL,
    dfo_hardware_finish_id INT NOT NULL,
    dfo_price DOUBLE NOT NULL DEFAULT 0,
    PRIMARY KEY (dfo_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- No company_id here: CopyHardwareFinishAssociationData's unqualified company_id must resolve
-- to opt_door_hardware alone.
CREATE TABLE opt_door_hardware_finish_assoc (
    hardware_id INT NOT NULL,
    finish_id INT NOT NULL,
    PRIMARY KEY (hardware_id, finish_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_hardware_function (
    id INT NOT NULL AUTO_INCREMENT,
    name VARCHAR(100) NOT NULL,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_hardware_function_assoc (
    hardware_id INT NOT NULL,
    function_id INT NOT NULL,
    price DECIMAL(10,2) NOT NULL DEFAULT 0,
    PRIMARY KEY (hardware_id, function_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_hardware_rosette (
    id INT NOT NULL AUTO_INCREMENT,
    name VARCHAR(100) NOT NULL,
    is_deleted TINYINT NOT NULL DEFAULT 0,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE opt_door_hardware_rosette_assoc (
    id INT NOT NULL AUTO_INCREMENT,
    hardware_id INT NOT NULL,
    rosette_id INT NOT NULL,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Catalogue: maker constraints
-- ---------------------------------------------------------------------------------------------

CREATE TABLE jeld_wen_height_constraints (
    id INT NOT NULL AUTO_INCREMENT,
    style_id INT NOT NULL,
    height DOUBLE NOT NULL,
    lock_rail_top DOUBLE NOT NULL,
    lock_rail_bottom DOUBLE NOT NULL,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE jeld_wen_width_constraints (
    id INT NOT NULL AUTO_INCREMENT,
    style_id INT NOT NULL,
    width DOUBLE NOT NULL,
    stile_width DOUBLE NOT NULL,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE obrevex_door_oversizes (
    id INT NOT NULL AUTO_INCREMENT,
    door_style_id INT NOT NULL,
    door_core_id INT NOT NULL,
    height INT NOT NULL,
    width INT NOT NULL,
    height_oversize DOUBLE NOT NULL DEFAULT 0,
    width_oversize DOUBLE NOT NULL DEFAULT 0,
    PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Taxes
-- ---------------------------------------------------------------------------------------------

CREATE TABLE tax_application (
    txp_id INT NOT NULL AUTO_INCREMENT,
    txp_store_id INT NOT NULL,
    txp_tax_door SMALLINT NOT NULL DEFAULT 0,
    txp_tax_hardware SMALLINT NOT NULL DEFAULT 0,
    txp_tax_install SMALLINT NOT NULL DEFAULT 0,
    PRIMARY KEY (txp_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- tax_rate is a percentage (7.25 means 7.25 %); GetTaxRate divides the copied rate by 100.
CREATE TABLE taxes (
    tax_id INT NOT NULL AUTO_INCREMENT,
    tax_zip VARCHAR(10) NOT NULL,
    tax_rate FLOAT NOT NULL,
    tax_state VARCHAR(20) NOT NULL,
    tax_county VARCHAR(60) NOT NULL DEFAULT '',
    tax_city VARCHAR(60) NOT NULL DEFAULT '',
    PRIMARY KEY (tax_id),
    KEY tax_state (tax_state)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
